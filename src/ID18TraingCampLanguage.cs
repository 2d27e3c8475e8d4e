/*
 * Returns the name "Double Rush" for ten languages, one fixed string per BaseLanguageAdapter
 * override, with nothing stored or formatted.
 */
using System;
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch are not overridden here, so BaseLanguageAdapter supplies their text.
/// </summary>
public class ID18TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Double Rush";
    }

    protected override string getSpanishText()
    {
        return "Doble prisa";
    }

    protected override string getRussianText()
    {
        return "Двойной натиск";
    }

    protected override string getItalianText()
    {
        return "Cacciatore Mortale";
    }

    protected override string getChineseSimpleText()
    {
        return "双匆匆";
    }

    protected override string getChineseTradText()
    {
        return "雙匆匆";
    }

    protected override string getJapaneseText()
    {
        // Japanese writes the English name phonetically in katakana rather than translating it.
        return "ダブルラッシュ";
    }

    protected override string getGermanText()
    {
        return "Doppelter Rush";
    }

    protected override string getFrenchText()
    {
        return "Double ruées";
    }

    protected override string getTurkishText()
    {
        return "Çifte Hücum";
    }
}
