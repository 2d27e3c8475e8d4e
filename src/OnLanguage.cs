/// <summary>
/// Returns the "on" toggle label in twelve languages, with one override per language. Italian,
/// French and Vietnamese return the English "On" and Japanese returns "ON". Both Chinese getters
/// return the same single character.
/// </summary>
public class OnLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "On";
    }

    protected override string getSpanishText()
    {
        return "Encendida";
    }

    protected override string getRussianText()
    {
        return "Вкл";
    }

    protected override string getItalianText()
    {
        return "On";
    }

    protected override string getChineseSimpleText()
    {
        return "上";
    }

    protected override string getChineseTradText()
    {
        return "上";
    }

    protected override string getJapaneseText()
    {
        return "ON";
    }

    protected override string getGermanText()
    {
        return "Ein";
    }

    protected override string getFrenchText()
    {
        return "On";
    }

    protected override string getVietNamText()
    {
        return "On";
    }

    protected override string getDutchText()
    {
        return "Aan";
    }

    protected override string getTurkishText()
    {
        return "Açık";
    }
}
