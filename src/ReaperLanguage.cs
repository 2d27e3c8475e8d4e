/*
 * Returns the name of the reaper unit in twelve languages, one constant per override, read through
 * the base adapter's getText.
 */
using UnityEngine;

/// <summary>
/// As a BaseLanguageAdapter it can be passed as the name argument of the rune adapters, which call
/// getText on it each time they build text.
/// </summary>
public class 
ReaperLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reaper";
    }

    protected override string getSpanishText()
    {
        return "segador";
    }

    protected override string getRussianText()
    {
        return "жнеца";
    }

    protected override string getItalianText ()
    {
        return "Mietitore";
    }

    protected override string getChineseSimpleText ()
    {
        return "收割者";
    }

    /// <summary>
    /// Returns the same characters as Simplified Chinese.
    /// </summary>
    protected override string getChineseTradText ()
    {
        return "收割者";
    }

    protected override string getJapaneseText ()
    {
        return "刈り手";
    }

    /// <summary>
    /// German and Dutch return the English word unchanged.
    /// </summary>
    protected override string getGermanText ()
    {
        return "Reaper"; 
    }

    protected override string getFrenchText ()
    {
        return "Faucheur";
    }

    protected override string getVietNamText ()
    {
        return "Súng binh";
    }

    protected override string getDutchText ()
    {
        return "Reaper";
    }

    protected override string getTurkishText ()
    {
        return "Biçici";
    }
}
