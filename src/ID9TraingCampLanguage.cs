/*
 * Returns the name "Crazy Brute" for ten languages, each a fixed string from its own
 * BaseLanguageAdapter override, with no state.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch have no override here, so they get BaseLanguageAdapter's version.
/// </summary>
public class ID9TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Crazy Brute";
    }

    protected override string getSpanishText()
    {
        return "Bestia loca";
    }

    protected override string getRussianText()
    {
        return "Безумный Дикарь";
    }

    protected override string getItalianText()
    {
        return "Bruto Pazzo";
    }

    protected override string getChineseSimpleText()
    {
        return "疯狂的野蛮";
    }

    protected override string getChineseTradText()
    {
        return "瘋狂的野蠻";
    }

    protected override string getJapaneseText()
    {
        // Japanese transliterates the English name into katakana instead of translating it.
        return "クレイジーブルート";
    }

    protected override string getGermanText()
    {
        return "Verrückte Bestie";
    }

    protected override string getFrenchText()
    {
        return "Brute tarée";
    }

    protected override string getTurkishText()
    {
        return "Çılgın Canavar";
    }
}
