/*
 * Holds the name of the treasure card in twelve languages, one constant per BaseLanguageAdapter
 * hook. The class keeps no state, so every instance returns the same text for a given language,
 * and no hook adds fallback logic.
 */
using UnityEngine;

public class TreaSureCardLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        // This is the English name; the other hooks translate the same label.
        return "Treasure card";
    }

    protected override string getSpanishText()
    {
        return "Tarjeta de tesoro";
    }

    protected override string getRussianText()
    {
        return "Карточка сокровищ";
    }

    protected override string getItalianText()
    {
        return "Carta dei tesori";
    }

    protected override string getChineseSimpleText()
    {
        return "宝藏卡";
    }

    protected override string getChineseTradText()
    {
        return "寶藏卡";
    }

    protected override string getJapaneseText()
    {
        return "トレジャーカード";
    }

    protected override string getGermanText()
    {
        return "Schatzkarte";
    }

    protected override string getFrenchText()
    {
        return "Carte de trésor";
    }

    protected override string getVietNamText()
    {
        return "Thẻ kho báu";
    }

    protected override string getDutchText()
    {
        return "Schatkaart";
    }

    protected override string getTurkishText()
    {
        return "Hazine Kartı";
    }
}
