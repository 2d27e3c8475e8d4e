/// <summary>
/// Returns the "off" toggle label in twelve languages, with one override per language. Italian,
/// French and Vietnamese all return the English "Off", and Japanese returns an upper-case "OFF", so
/// those four entries have no translation of their own.
/// </summary>
public class OffLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Off";
    }

    protected override string getSpanishText()
    {
        return "Apagada";
    }

    protected override string getRussianText()
    {
        return "Выкл";
    }

    protected override string getItalianText()
    {
        return "Off";
    }

    protected override string getChineseSimpleText()
    {
        return "离";
    }

    protected override string getChineseTradText()
    {
        return "離";
    }

    protected override string getJapaneseText()
    {
        return "OFF";
    }

    protected override string getGermanText()
    {
        return "Aus";
    }

    protected override string getFrenchText()
    {
        return "Off";
    }

    protected override string getVietNamText()
    {
        return "Off";
    }

    protected override string getDutchText()
    {
        return "Uit";
    }

    protected override string getTurkishText()
    {
        return "Kapalı";
    }
}
