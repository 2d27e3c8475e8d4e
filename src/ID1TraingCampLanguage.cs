/*
 * Returns the name "Wall Spear Pikeman" for ten languages, one fixed string per
 * BaseLanguageAdapter override, with nothing stored or formatted.
 */
using Facebook.Unity;

/// <summary>
/// No Vietnamese or Dutch override exists here, so those languages fall back to
/// BaseLanguageAdapter.
/// </summary>
public class ID1TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Wall Spear Pikeman";
    }

    protected override string getSpanishText()
    {
        return "Piquero de lanza de pared";
    }

    protected override string getRussianText()
    {
        return "Пикинёр Копьеград";
    }

    protected override string getItalianText()
    {
        return "Picchiere Lancia Parete";
    }

    protected override string getChineseSimpleText()
    {
        return "墙矛枪兵";
    }

    protected override string getChineseTradText()
    {
        return "牆矛槍兵";
    }

    protected override string getJapaneseText()
    {
        // Japanese transliterates the English name into katakana instead of translating it.
        return "ウォールスピアパイクマン";
    }

    protected override string getGermanText()
    {
        return "Wandspeer-Pikenier";
    }

    protected override string getFrenchText()
    {
        return "Lanciers perceurs de murs";
    }

    protected override string getTurkishText()
    {
        return "Kargı Duvar Mızraklısı";
    }
}
