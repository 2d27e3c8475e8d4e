/// <summary>
/// Provides the title saying the builders are busy, in twelve languages. Each is a fixed literal
/// from a protected override that callers reach through the inherited getText.
/// </summary>
public class TitleBuildersAreBusyLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        // English uses title case, as in SagesAreBusyLanguage.
        return "Builders Are Busy";
    }
    protected override string getSpanishText()
    {
        return  "Los constructores están ocupados";
    }

    protected override string getRussianText()
    {
        return "Строители заняты";
    }

    protected override string getItalianText()
    {
        return "I costruttori sono occupati";
    }

    protected override string getChineseSimpleText()
    {
        // Simplified and traditional Chinese differ only in the character for building.
        return "建筑商很忙";
    }

    protected override string getChineseTradText()
    {
        return "建築商很忙";
    }

    protected override string getJapaneseText()
    {
        // Japanese describes the construction site as very busy rather than naming the builders.
        return "工事現場は大忙しです";
    }

    protected override string getGermanText()
    {
        return "Die Baumeister sind beschäftigt";
    }

    protected override string getFrenchText()
    {
        return "Les constructeurs sont occupés";
    }

    protected override string getVietNamText()
    {
        return "Thợ xây đang bận";
    }

    protected override string getDutchText()
    {
        return "Bouwers zijn bezig";
    }

    protected override string getTurkishText()
    {
        return "İnşaatçılar meşgul";
    }



}
