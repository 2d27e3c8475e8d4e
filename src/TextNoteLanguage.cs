/*
 * Provides the "NOTE!" heading in twelve languages as fixed strings. The two Chinese entries and
 * the Japanese entry all return the same text.
 */
using UnityEngine;

public class TextNoteLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// None of these overrides depend on any state.
    /// </summary>
    protected override string getEnglishText()
    {
        return "NOTE!";
    }
    protected override string getSpanishText()
    {
        return "NOTA!";
    }
    protected override string getRussianText()
    {
        return "Примечание!";
    }
    protected override string getItalianText()
    {
        return "Nota!";
    }
    protected override string getChineseSimpleText()
    {
        return "注意!";
    }
    protected override string getChineseTradText()
    {
        return "注意!";
    }
    protected override string getJapaneseText()
    {
        return "注意!";
    }
    protected override string getGermanText()
    {
        return "Hinweis!";
    }
    protected override string getFrenchText()
    {
        return "Remarque!";
    }
    protected override string getVietNamText()
    {
        return "Chú thích!";
    }
    protected override string getDutchText()
    {
        return "Opmerking!";
    }
    protected override string getTurkishText()
    {
        return "Not!";
    }
}
