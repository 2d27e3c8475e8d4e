/// <summary>
/// Returns the word for border in twelve languages by overriding each language getter of
/// BaseLanguageAdapter with a constant string. The simplified and traditional Chinese overrides
/// return different character forms, and the Japanese override has its own single-character text,
/// so each of the three is edited on its own.
/// </summary>
public class BorderTextLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Border";
    }

    protected override string getSpanishText()
    {
        return "Borde";
    }

    protected override string getRussianText()
    {
        return "Обрамление";
    }

    protected override string getItalianText()
    {
        return "Bordo";
    }

    protected override string getChineseSimpleText()
    {
        return "边境";
    }

    protected override string getChineseTradText()
    {
        return "邊境";
    }

    protected override string getJapaneseText()
    {
        return "枠";
    }

    protected override string getGermanText()
    {
        return "Umrandung";
    }

    protected override string getFrenchText()
    {
        return "Bordure";
    }

    protected override string getVietNamText()
    {
        return "Viền";
    }

    protected override string getDutchText()
    {
        return "Grens";
    }

    protected override string getTurkishText()
    {
        return "Çerçeve";
    }
}
