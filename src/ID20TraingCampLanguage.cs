/*
 * Returns the title "Die Hard" for ten languages, each a fixed string from its own
 * BaseLanguageAdapter override, with no stored state.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch are not overridden, so BaseLanguageAdapter supplies their text.
/// </summary>
public class ID20TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Die Hard";
    }

    protected override string getSpanishText()
    {
        return "Duro de matar";
    }

    protected override string getRussianText()
    {
        return "Крепкий орешек";
    }

    protected override string getItalianText()
    {
        return "Duro a Morire";
    }

    protected override string getChineseSimpleText()
    {
        return "硬死";
    }

    protected override string getChineseTradText()
    {
        // Traditional Chinese is identical to the simplified string.
        return "硬死";
    }

    protected override string getJapaneseText()
    {
        return "ダイハード";
    }

    protected override string getGermanText()
    {
        return "Stirb langsam";
    }

    protected override string getFrenchText()
    {
        // French keeps the English title unchanged.
        return "Die Hard";
    }

    protected override string getTurkishText()
    {
        return "Zor Ölüm";
    }
}
