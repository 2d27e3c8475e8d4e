/*
 * Returns the name "Deadly Hunter" for ten languages, one fixed string per BaseLanguageAdapter
 * override, with nothing stored or formatted.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch are not overridden, so BaseLanguageAdapter supplies their text.
/// </summary>
public class ID8TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Deadly Hunter";
    }

    protected override string getSpanishText()
    {
        return "Cazador mortal";
    }

    protected override string getRussianText()
    {
        return "Смертоносный Охотник";
    }

    protected override string getItalianText()
    {
        return "Cacciatore Mortale";
    }

    protected override string getChineseSimpleText()
    {
        return "致命的猎人";
    }

    protected override string getChineseTradText()
    {
        return "致命的獵人";
    }

    protected override string getJapaneseText()
    {
        // Japanese writes the English name phonetically in katakana.
        return "デッドリーハンター";
    }

    protected override string getGermanText()
    {
        return "Tödlicher Jäger";
    }

    protected override string getFrenchText()
    {
        return "Chasseur mortel";
    }

    protected override string getTurkishText()
    {
        return "Ölümcül Avcı";
    }
}
