/// <summary>
/// Supplies the short title saying the sages are busy, in twelve languages. Each is a constant
/// literal from a protected override, read through the inherited getText. No variant ends with
/// punctuation, so they read as a title.
/// </summary>
public class SagesAreBusyLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Sages Are Busy";
    }
    protected override string getSpanishText()
    {
        return  "Sabios están ocupados";
    }

    protected override string getRussianText()
    {
        return "Мудрецы заняты";
    }

    protected override string getItalianText()
    {
        return "I saggi sono impegnati";
    }

    protected override string getChineseSimpleText()
    {
        return "贤者忙";
    }

    protected override string getChineseTradText()
    {
        return "賢者忙";
    }

    protected override string getJapaneseText()
    {
        // Japanese adds emphasis, saying the sages are very busy.
        return "賢人は大忙しです";
    }

    protected override string getGermanText()
    {
        return "Die Weisen sind beschäftigt";
    }

    protected override string getFrenchText()
    {
        return "Les Sages sont occupés";
    }

    protected override string getVietNamText()
    {
        return "Thợ xây đang bận";
    }

    protected override string getDutchText()
    {
        return "De sages zijn bezig";
    }

    protected override string getTurkishText()
    {
        // Turkish uses title case like the English.
        return "Bilgeler Meşgul";
    }



}
