/*
 * Gives the word for a gate in twelve languages, each override returning one constant string with
 * no placeholders, so the value can be shown as it is without string.Format.
 */
using UnityEngine;

public class 
GateLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Gate";
    }

    protected override string getSpanishText()
    {
        return "puerta";
    }

    protected override string getRussianText()
    {
        return "ворот";
    }

    protected override string getItalianText ()
    {
        return "Portone";
    }

    /// <summary>
    /// Simplified and Traditional Chinese use the two character forms, so each override keeps its
    /// own string.
    /// </summary>
    protected override string getChineseSimpleText ()
    {
        return "门";
    }

    protected override string getChineseTradText ()
    {
        return "門";
    }

    protected override string getJapaneseText ()
    {
        return "扉";
    }

    protected override string getGermanText ()
    {
        return "Tore";
    }

    protected override string getFrenchText ()
    {
        return "Porte";
    }

    protected override string getVietNamText ()
    {
        return "Cổng";
    }

    protected override string getDutchText ()
    {
        return "Poort";
    }

    protected override string getTurkishText ()
    {
        return "Kapının";
    }
}
