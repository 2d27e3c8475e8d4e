/*
 * Returns the word "Survival" for ten languages, each a fixed string from its own
 * BaseLanguageAdapter override, with no state.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch have no override, so those languages get BaseLanguageAdapter's version.
/// </summary>
public class ID19TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Survival";
    }

    protected override string getSpanishText()
    {
        return "Supervivencia";
    }

    protected override string getRussianText()
    {
        return "Выживание";
    }

    protected override string getItalianText()
    {
        return "Sopravvissuto";
    }

    protected override string getChineseSimpleText()
    {
        return "生存";
    }

    protected override string getChineseTradText()
    {
        // Traditional Chinese is identical to the simplified string.
        return "生存";
    }

    protected override string getJapaneseText()
    {
        return "サバイバル";
    }

    protected override string getGermanText()
    {
        return "Überleben";
    }

    protected override string getFrenchText()
    {
        return "Survie";
    }

    protected override string getTurkishText()
    {
        return "Hayatta Kalma";
    }
}
