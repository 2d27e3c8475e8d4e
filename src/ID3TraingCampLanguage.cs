/*
 * Returns the name "Gun Reaper" for nine languages, each a fixed string from its own
 * BaseLanguageAdapter override, with no state.
 */
using Facebook.Unity;

/// <summary>
/// Unlike most numbered name classes here, Turkish is not overridden either, so BaseLanguageAdapter
/// supplies Turkish, Vietnamese and Dutch text.
/// </summary>
public class ID3TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Gun Reaper";
    }

    protected override string getSpanishText()
    {
        return "Segador de armas";
    }

    protected override string getRussianText()
    {
        return "Жнец-ружейник";
    }

    protected override string getItalianText()
    {
        return "Pistola Mietitrice";
    }

    protected override string getChineseSimpleText()
    {
        return "枪手";
    }

    protected override string getChineseTradText()
    {
        return "槍手";
    }

    protected override string getJapaneseText()
    {
        return "ガンリーパー";
    }

    protected override string getGermanText()
    {
        return "Geschütz-Reaper";
    }

    protected override string getFrenchText()
    {
        return "Faucheur de flingue";
    }
}
