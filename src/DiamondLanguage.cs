/*
 * Gives the fixed word for the diamond currency by overriding twelve per-language hooks of
 * BaseLanguageAdapter. No hook reads any state, so every instance returns the same text for a
 * given language.
 */
using UnityEngine;

public class DiamondLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Diamond";
    }

    protected override string getSpanishText()
    {
        return "Diamante";
    }

    protected override string getRussianText()
    {
        return "Алмаз";
    }

    protected override string getItalianText()
    {
        return "Diamante";
    }

    protected override string getChineseSimpleText()
    {
        return "钻石";
    }

    protected override string getChineseTradText()
    {
        return "鑽石";
    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンド";
    }

    protected override string getGermanText()
    {
        return "Diamant";
    }

    protected override string getFrenchText()
    {
        return "Diamant";
    }

    /// <summary>
    /// The Vietnamese hook returns the English word.
    /// </summary>
    protected override string getVietNamText()
    {
        return "Diamond";
    }

    protected override string getDutchText()
    {
        return "Diamant";
    }

    protected override string getTurkishText()
    {
        return "Elmas";
    }
}
