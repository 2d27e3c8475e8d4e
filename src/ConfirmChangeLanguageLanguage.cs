/*
 * Holds four localized text adapters. ConfirmChangeLanguage uses them for its title, question,
 * cancel label and OK label, and creates a new instance inside each getter, so nothing is cached
 * between dialogs. Each class overrides the same twelve per-language methods. Every override
 * returns a fixed string without format placeholders, so none of the classes needs constructor
 * data or a setup call before getText.
 */
using UnityEngine;
/// <summary>
/// Title of the language-change dialog, returned by ConfirmChangeLanguage.getTitle. It is plain
/// text with no reference to the language being chosen.
/// </summary>
public class ChangeLanguageLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Change Language";
    }

    protected override string getSpanishText()
    {
        return "Cambiar idioma";
    }

    protected override string getRussianText()
    {
        return "Смена языка";
    }

    protected override string getItalianText()
    {
        return "Cambia Lingua";
    }

    protected override string getChineseSimpleText()
    {
        return "改变语言";
    }

    protected override string getChineseTradText()
    {
        return "改變語言";
    }

    protected override string getJapaneseText()
    {
        return "言語の変更";
    }

    protected override string getGermanText()
    {
        return "Sprache wechseln";
    }

    protected override string getFrenchText()
    {
        return "Changer de langue";
    }

    protected override string getVietNamText()
    {
        return "Đổi ngôn ngữ";
    }

    protected override string getDutchText()
    {
        return "Verander taal";
    }

    protected override string getTurkishText()
    {
        return "Dili Değiştir";
    }
}
/// <summary>
/// Negative answer label, returned by ConfirmChangeLanguage.getCancelButton. Choosing it runs
/// onCancelButton, which reopens the language dialog without saving anything. Spanish and Italian
/// share the English word.
/// </summary>
public class NoButtonLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "No";
    }

    protected override string getSpanishText()
    {
        return "No";
    }

    protected override string getRussianText()
    {
        return "Нет";
    }

    protected override string getItalianText()
    {
        return "No";
    }

    protected override string getChineseSimpleText()
    {
        // Both Chinese variants use the same characters here, so the simplified and traditional
        // overrides return identical strings.
        return "取消";
    }

    protected override string getChineseTradText()
    {
        return "取消";
    }

    protected override string getJapaneseText()
    {
        return "いいえ";
    }

    protected override string getGermanText()
    {
        return "Nein";
    }

    protected override string getFrenchText()
    {
        return "Non";
    }

    protected override string getVietNamText()
    {
        return "Không";
    }

    protected override string getDutchText()
    {
        return "Nee";
    }

    protected override string getTurkishText()
    {
        return "Hayır";
    }
}


/// <summary>
/// Question shown in the dialog body, returned by ConfirmChangeLanguage.getNote. It does not name
/// the target language, so the same text serves every choice.
/// </summary>
public class NoteConfirmChangeLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Do you want to change language ?";
    }

    protected override string getSpanishText()
    {
        return "¿Quieres cambiar el idioma?";
    }

    protected override string getRussianText()
    {
        return "Хотите поменять язык?";
    }

    protected override string getItalianText()
    {
        return "Vuoi cambiare lingua?";
    }

    protected override string getChineseSimpleText()
    {
        return "你想改变语言吗？";
    }

    protected override string getChineseTradText()
    {
        return "你想改變語言嗎？";
    }

    protected override string getJapaneseText()
    {
        return "言語を変更しますか？";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du die Sprache wechseln?";
    }

    protected override string getFrenchText()
    {
        return "Voulez-vous changer de langue ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn đổi ngôn ngữ ?";
    }

    protected override string getDutchText()
    {
        return "Wil je de taal veranderen?";
    }

    protected override string getTurkishText()
    {
        return "Dili değiştirmek ister misin ? ";
    }
}
/// <summary>
/// Affirmative answer label, returned by ConfirmChangeLanguage.getOkButton. Choosing it saves the
/// language, sets it for the running session and disconnects from SmartFox.
/// </summary>
public class YesButtonLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Yes";
    }

    protected override string getSpanishText()
    {
        return "Sí";
    }

    protected override string getRussianText()
    {
        return "Да";
    }

    protected override string getItalianText()
    {
        return "Sì";
    }

    protected override string getChineseSimpleText()
    {
        return "确认";
    }

    protected override string getChineseTradText()
    {
        return "確認";
    }

    protected override string getJapaneseText()
    {
        return "はい";
    }

    protected override string getGermanText()
    {
        return "Ja";
    }

    protected override string getFrenchText()
    {
        return "Oui";
    }

    protected override string getVietNamText()
    {
        return "Đồng ý";
    }

    protected override string getDutchText()
    {
        // Dutch uses the same word as German, so these two overrides return equal strings.
        return "Ja";
    }

    protected override string getTurkishText()
    {
        return "Evet";
    }
}
