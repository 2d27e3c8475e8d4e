/*
 * Provides the "Boost" button label in twelve languages, one override per language. Callers read
 * the text through getText on the base language adapter. The Simplified and Traditional Chinese
 * entries are the same string, and English and French also share one string.
 */
using UnityEngine;

public class BoostLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Each override returns a fixed literal and takes no parameters.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Boost";
    }
    protected override string getSpanishText()
    {
        return "Impulsar mejora";
    }
    protected override string getRussianText()
    {
        return "Ускорить";
    }
    protected override string getItalianText()
    {
        return "Velocizza";
    }
    protected override string getChineseSimpleText()
    {
        return "加速";
    }
    protected override string getChineseTradText()
    {
        return "加速";
    }
    protected override string getJapaneseText()
    {
        return "ブースト";
    }
    protected override string getGermanText()
    {
        return "Vorantreiben";
    }
    protected override string getFrenchText()
    {
        return "Boost";
    }
    protected override string getVietNamText()
    {
        return "Tăng tốc";
    }
    protected override string getDutchText()
    {
        return "Versnel";
    }
    protected override string getTurkishText()
    {
        return "hızlandır";
    }
}
