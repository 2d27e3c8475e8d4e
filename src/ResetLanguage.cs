/// <summary>
/// Returns the reset label in twelve languages, with one override per language. Italian,
/// Vietnamese, Dutch and Turkish all return the English word "Reset". The other languages have
/// their own text, including separate Simplified and Traditional Chinese strings.
/// </summary>
public class ResetLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reset";
    }

    protected override string getSpanishText()
    {
        return "Reiniciar";
    }

    protected override string getRussianText()
    {
        return "Сбросить";
    }

    protected override string getItalianText()
    {
        return "Reset";
    }

    protected override string getChineseSimpleText()
    {
        return "重启";
    }

    protected override string getChineseTradText()
    {
        return "重啟";
    }

    protected override string getJapaneseText()
    {
        return "リセット";
    }

    protected override string getGermanText()
    {
        return "Zurücksetzen";
    }

    protected override string getFrenchText()
    {
        return "Réinitialiser";
    }

    protected override string getVietNamText()
    {
        return "Reset";
    }

    protected override string getDutchText()
    {
        return "Reset";
    }

    protected override string getTurkishText()
    {
        return "Reset";
    }
}
