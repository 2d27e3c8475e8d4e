/*
 * Provides the "Instant" button label in twelve languages as fixed strings. Callers read it
 * through getText on the base adapter.
 */
using UnityEngine;

public class TextInstant : BaseLanguageAdapter
{
    /// <summary>
    /// Each override takes no input and returns the same literal on every call.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Instant";
    }
    protected override string getSpanishText()
    {
        return "Instantes";
    }
    protected override string getRussianText()
    {
        return "Мгновенно";
    }
    protected override string getItalianText()
    {
        return "Istantaneo";
    }
    protected override string getChineseSimpleText()
    {
        return "瞬间";
    }
    protected override string getChineseTradText()
    {
        return "瞬間";
    }
    protected override string getJapaneseText()
    {
        return "例";
    }
    protected override string getGermanText()
    {
        return "Sofort";
    }
    protected override string getFrenchText()
    {
        return "Instantané";
    }
    protected override string getVietNamText()
    {
        return "Xong ngay";
    }
    protected override string getDutchText()
    {
        return "ogenblikkelijk";
    }
    protected override string getTurkishText()
    {
        return "Hemen geliştir";
    }
}
