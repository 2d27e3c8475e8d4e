/*
 * Provides the "Upgrade" button label in twelve languages as fixed strings. English and Dutch
 * return the same word.
 */
using UnityEngine;

public class TextUpgrade : BaseLanguageAdapter
{
    /// <summary>
    /// Each override returns its literal directly, with no formatting or parameters.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Upgrade";
    }
    protected override string getSpanishText()
    {
        return "Mejorar";
    }
    protected override string getRussianText()
    {
        return "Улучшить";
    }
    protected override string getItalianText()
    {
        return "Aggiorna";
    }
    protected override string getChineseSimpleText()
    {
        return "升级";
    }
    protected override string getChineseTradText()
    {
        return "升級";
    }
    protected override string getJapaneseText()
    {
        return "アップグレード";
    }
    protected override string getGermanText()
    {
        return "Verbessern";
    }
    protected override string getFrenchText()
    {
        return "Améliorer";
    }
    protected override string getVietNamText()
    {
        return "Nâng cấp";
    }
    protected override string getDutchText()
    {
        return "Upgrade";
    }
    protected override string getTurkishText()
    {
        return "Geliştir";
    }
}
