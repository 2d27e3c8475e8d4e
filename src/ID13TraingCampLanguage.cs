/*
 * Returns the name "Life-stealing Ghoul" for ten languages, each a fixed string from its own
 * BaseLanguageAdapter override, with no stored state.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch have no override here, so those languages get BaseLanguageAdapter's
/// version.
/// </summary>
public class ID13TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Life-stealing Ghoul";
    }

    protected override string getSpanishText()
    {
        return "Demonio roba almas";
    }

    protected override string getRussianText()
    {
        return "Гуль Похититель жизни";
    }

    protected override string getItalianText()
    {
        return "Demone succhia-vita";
    }

    protected override string getChineseSimpleText()
    {
        return "生命偷食物品";
    }

    protected override string getChineseTradText()
    {
        // Traditional Chinese returns exactly the same characters as the simplified override.
        return "生命偷食物品";
    }

    protected override string getJapaneseText()
    {
        return "ライフスティーリンググール";
    }

    protected override string getGermanText()
    {
        return "Leben entziehender Ghul";
    }

    protected override string getFrenchText()
    {
        return "Goule voleuse de vie";
    }

    protected override string getTurkishText()
    {
        return "Can Çalan Hortlak";
    }
}
