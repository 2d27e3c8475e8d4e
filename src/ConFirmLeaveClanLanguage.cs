/*
 * Holds the localized title and question for the leave-clan confirmation.
 * ConfirmClanLeaveDialogAdapter creates a fresh instance of each class in every getter call and
 * reads it through getText. Each class overrides one method per language, twelve in all. Every
 * override returns a fixed string with no format placeholders, so the instances need no setup or
 * constructor data.
 */
using UnityEngine;

/// <summary>
/// Dialog title, returned by ConfirmClanLeaveDialogAdapter.getTitle. The class name differs from
/// the file name, so search for LeaveClanLanguage when tracing it.
/// </summary>
public class LeaveClanLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Leave Clan";
    }

    protected override string getSpanishText()
    {
        return "Abandonar clan";
    }

    protected override string getRussianText()
    {
        return "Выйти из клана";
    }

    protected override string getItalianText()
    {
        return "Abbandona il Clan";
    }

    protected override string getChineseSimpleText()
    {
        return "离开氏族";
    }

    protected override string getChineseTradText()
    {
        return "離開氏族";
    }

    protected override string getJapaneseText()
    {
        return "クランを離脱する";
    }

    protected override string getGermanText()
    {
        return "Clan verlassen";
    }

    protected override string getFrenchText()
    {
        return "Quitter le Clan";
    }

    protected override string getVietNamText()
    {
        return "Rời Clan";
    }

    protected override string getDutchText()
    {
        return "Verlaat clan";
    }

    protected override string getTurkishText()
    {
        return "Klandan Ayrıl";
    }
}

/// <summary>
/// Body question, returned by ConfirmClanLeaveDialogAdapter.getNote. The French, Vietnamese and
/// Turkish strings put a space before the question mark, and the other nine do not.
/// </summary>
public class NoteLeaveClanLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Are you sure you want to leave clan?";
    }

    protected override string getSpanishText()
    {
        return "¿Estás seguro que quieres abandonar el clan?";
    }

    protected override string getRussianText()
    {
        return "Вы точно хотите выйти из клана?";
    }

    protected override string getItalianText()
    {
        return "Sei sicuro di voler abbandonare questo clan?";
    }

    protected override string getChineseSimpleText()
    {
        return "你确定要离开氏族吗？";
    }

    protected override string getChineseTradText()
    {
        return "你確定要離開氏族嗎？";
    }

    protected override string getJapaneseText()
    {
        return "本当にクランを離脱しますか？";
    }

    protected override string getGermanText()
    {
        return "Bist Du sicher, dass Du den Clan verlassen möchtest?";
    }

    protected override string getFrenchText()
    {
        return "Êtes-vous sûr de vouloir quitter le clan ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có chắc là bạn muốn rời clan ?";
    }

    protected override string getDutchText()
    {
        return "Weet je zeker dat je de clan wilt verlaten?";
    }

    protected override string getTurkishText()
    {
        return "Klandan ayrılmak istediğine emin misin ?";
    }

}
