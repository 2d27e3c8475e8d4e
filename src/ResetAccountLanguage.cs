/// <summary>
/// Supplies the account reset label in twelve languages, with one override per language. Vietnamese
/// keeps the English "Reset Account", and Dutch and Turkish both return "Reset account" with a
/// lower-case a. The German text ends with an exclamation mark, which no other entry has.
/// </summary>
public class ResetAccountLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reset Account";
    }

    protected override string getSpanishText()
    {
        return "Reiniciar cuenta";
    }

    protected override string getRussianText()
    {
        return "Сброс аккаунта";
    }

    protected override string getItalianText()
    {
        return "Resetta Account";
    }

    protected override string getChineseSimpleText()
    {
        return "重置帐户";
    }

    protected override string getChineseTradText()
    {
        return "重置帳戶";
    }

    protected override string getJapaneseText()
    {
        return "アカウントをリセット";
    }

    protected override string getGermanText()
    {
        return "Konto zurücksetzen!";
    }

    protected override string getFrenchText()
    {
        return "Réinitialiser le compte";
    }

    protected override string getVietNamText()
    {
        return "Reset Account";
    }

    protected override string getDutchText()
    {
        return "Reset account";
    }

    protected override string getTurkishText()
    {
        return "Reset account";
    }
}
