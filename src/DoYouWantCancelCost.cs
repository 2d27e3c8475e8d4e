/// <summary>
/// Returns, per language, the confirmation shown before stopping an action, warning that only half
/// of the upgrade cost comes back. Each override returns a constant literal. The refund share is
/// written into the text and is not computed or checked here, so the message and the actual refund
/// rule are kept in step only by hand.
/// </summary>
public class DoYouWantCancelCost : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        // The trailing space is part of the returned string, as in several other variants here.
        return "Do you want to stop this action? You will only get 50% of the upgrade cost back ";
    }
    protected override string getSpanishText()
    {
        return "¿Desea detener esta acción? Solo obtendrá el 50% de la actualización cuesta volver";
    }

    protected override string getRussianText()
    {
        return "Вы хотите остановить это действие? Вам будет возвращено только 50% от стоимости улучшения";
    }

    protected override string getItalianText()
    {
        return "Vuoi interrompere questa azione? Ti verrà restituito solo il 50% del costo di aggiornamento.";
    }

    protected override string getChineseSimpleText()
    {
        return "你想停止这个行动吗？你会得到50％的升级成本";
    }

    protected override string getChineseTradText()
    {
        return "你想停止這個行動嗎？你會得到50％的升級成本";
    }

    protected override string getJapaneseText()
    {
        return "このアクションを中止しますか？アップグレードコストの50%のみが返却されます";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du diese Aktion beenden? Du wirst nur 50% der Verbesserungskosten zurückerhalten. ";
    }

    protected override string getFrenchText()
    {
        return "Voulez-vous arrêter cette action ? Vous récupérerez 50% du coût de l'amélioration ";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn dừng hành động này không ?  Bạn chỉ nhận được 50% chi phí nâng cấp  ";
    }

    protected override string getDutchText()
    {
        return "Wil je deze actie stoppen? Je zult maar 50% van de upgrade kosten terug krijgen";
    }

    protected override string getTurkishText()
    {
        // Turkish states the share as a half in words rather than as 50%, so a search for the
        // figure will not find this variant.
        return "Eylemi durdurmak mı istiyorsun? Geliştirme ücretinin yalnızca yarısını geri alacaksın ";
    }
}
