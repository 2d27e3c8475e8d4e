/*
 * Gives the localized "Explore" label that ExploreButton.setData writes into exploreText. Each
 * override returns one language's text.
 */
using UnityEngine;

public class ExploreLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Explore";
    }

    protected override string getSpanishText()
    {
        return "Explorar";
    }

    protected override string getRussianText()
    {
        return "Исследовать";
    }

    protected override string getItalianText()
    {
        return "Esplora";
    }

    protected override string getChineseSimpleText()
    {
        return "探索";
    }

    protected override string getChineseTradText()
    {
        // Simplified and traditional Chinese return the same characters here.
        return "探索";
    }

    protected override string getJapaneseText()
    {
        return "探検";
    }

    protected override string getGermanText()
    {
        return "Erkunden";
    }

    protected override string getFrenchText()
    {
        return "Explorer";
    }

    protected override string getVietNamText()
    {
        return "Khám phá";
    }

    /// <summary>
    /// Dutch and Turkish come after the other languages in the file, and method order plays no part
    /// in which override is chosen.
    /// </summary>
    protected override string getDutchText()
    {
        return "Verkennen";
    }

    protected override string getTurkishText()
    {
        return "Keşfet";
    }
}
