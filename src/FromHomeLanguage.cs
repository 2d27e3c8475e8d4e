/*
 * Gives a "from home" label for twelve languages, each ending in a colon. The Chinese and Japanese
 * versions use a full-width colon.
 */
using UnityEngine;

public class FromHomeLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "From home:";
    }

    protected override string getSpanishText()
    {
        return "De casa:";
    }

    protected override string getRussianText()
    {
        return "Из дома:";
    }

    /// <summary>
    /// Italian, German, French and Turkish end with a space after the colon, and the others end at
    /// the colon. Any text appended after this label keeps that difference in spacing.
    /// </summary>
    protected override string getItalianText()
    {
        return "Da casa: ";
    }

    protected override string getChineseSimpleText()
    {
        return "从家：";
    }

    protected override string getChineseTradText()
    {
        return "從家：";
    }

    protected override string getJapaneseText()
    {
        return "生活拠点から：";
    }

    protected override string getGermanText()
    {
        return "Von zu Hause aus: ";
    }

    protected override string getFrenchText()
    {
        return "Du foyer : ";
    }

    protected override string getVietNamText()
    {
        return "Từ nhà:";
    }

    protected override string getDutchText()
    {
        return "Van thuis:";
    }

    protected override string getTurkishText()
    {
        return "Evinden: ";
    }
}
