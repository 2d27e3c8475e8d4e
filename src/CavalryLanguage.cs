/*
 * Supplies the word for cavalry in twelve languages, one fixed string per override; callers read
 * it through the base adapter's getText.
 */
using UnityEngine;

/// <summary>
/// As a BaseLanguageAdapter it can be handed to RuneArmorLanguage or RuneAttackLanguage, which
/// splice its getText result into their templates.
/// </summary>
public class 
CavalryLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Cavalry";
    }

    protected override string getSpanishText()
    {
        return "caballería";
    }

    protected override string getRussianText()
    {
        return "кавалерии";
    }

    protected override string getItalianText ()
    {
        return "Calvario";
    }

    protected override string getChineseSimpleText ()
    {
        return "骑兵";
    }

    protected override string getChineseTradText ()
    {
        return "騎兵";
    }

    protected override string getJapaneseText ()
    {
        return "奇兵隊";
    }

    protected override string getGermanText ()
    {
        return "Kavallerie";
    }

    protected override string getFrenchText ()
    {
        return "Cavalerie";
    }

    protected override string getVietNamText ()
    {
        return "Kỵ Binh";
    }

    /// <summary>
    /// Same string as the French override.
    /// </summary>
    protected override string getDutchText ()
    {
        return "Cavalerie";
    }

    protected override string getTurkishText ()
    {
        return "Süvari ";
    }
}
