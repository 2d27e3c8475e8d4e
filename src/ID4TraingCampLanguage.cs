/*
 * Returns the name "Nightmare Crossbow" for ten languages, one fixed string per
 * BaseLanguageAdapter override, with nothing stored or formatted.
 */
using Facebook.Unity;

/// <summary>
/// No Vietnamese or Dutch override exists, so those languages fall back to BaseLanguageAdapter.
/// </summary>
public class ID4TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Nightmare Crossbow";
    }

    protected override string getSpanishText()
    {
        return "Ballesta de pesadilla";
    }

    protected override string getRussianText()
    {
        return "Грозный Лучник";
    }

    protected override string getItalianText()
    {
        return "Balestra da Incubo";
    }

    protected override string getChineseSimpleText()
    {
        return "噩梦弩箭手";
    }

    protected override string getChineseTradText()
    {
        return "噩夢弩箭手";
    }

    protected override string getJapaneseText()
    {
        // Japanese spells the English name in katakana rather than translating it.
        return "ナイトメアクロスボウ";
    }

    protected override string getGermanText()
    {
        return "Albtraum-Armbrust";
    }

    protected override string getFrenchText()
    {
        return "Arbalétrier cauchemardesque";
    }

    protected override string getTurkishText()
    {
        return "Kabus Arbaletçisi";
    }
}
