/*
 * Returns the name "Lucky Wizard" for ten languages, one fixed string per BaseLanguageAdapter
 * override, with nothing stored or formatted.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch have no override, so those languages get BaseLanguageAdapter's version.
/// </summary>
public class ID6TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Lucky Wizard";
    }

    protected override string getSpanishText()
    {
        return "Hechicero de la suerte";
    }

    protected override string getRussianText()
    {
        return "Везучий Маг";
    }

    protected override string getItalianText()
    {
        return "Lucertola Fortunata";
    }

    protected override string getChineseSimpleText()
    {
        return "幸运向导";
    }

    protected override string getChineseTradText()
    {
        return "幸運嚮導";
    }

    protected override string getJapaneseText()
    {
        // Japanese transliterates the English name into katakana rather than translating it.
        return "ラッキーウィザード";
    }

    protected override string getGermanText()
    {
        return "Glücklicher Zauberer";
    }

    protected override string getFrenchText()
    {
        return "Sorcieur chanceux";
    }

    protected override string getTurkishText()
    {
        return "Şanslı Büyücü";
    }
}
