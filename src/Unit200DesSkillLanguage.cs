/*
 * Returns a one-line area-damage description in twelve languages as fixed literals, with no
 * constants read and no formatting. Nothing needs to run before a getter, and each one always
 * returns the same string.
 */
using UnityEngine;

public class Unit200DesSkillLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Empty constructor, since the class holds no state.
    /// </summary>
    public Unit200DesSkillLanguage()
    {
    }
    protected override string getSpanishText()
    {
        return "Causa daño a grandes áreas";
    }

    protected override string getRussianText()
    {
        return "Причиняет урон на большой территории";
    }

    protected override string getEnglishText()
    {
        return "Cause a large area damages";
    }

    protected override string getItalianText()
    {
        return "Causa danni su una vasta area";
    }

    protected override string getChineseSimpleText()
    {
        return "造成大面积损害";
    }

    protected override string getChineseTradText()
    {
        return "造成大面積損害";
    }

    protected override string getJapaneseText()
    {
        return "大きな領域にダメージ引き起こす";
    }

    protected override string getGermanText()
    {
        return "Verursacht großflächige Schäden ";
    }

    protected override string getFrenchText()
    {
        return "Cause des dommages dans une grande zone";
    }

    protected override string getVietNamText()
    {
        return "Gây ra một thiệt hại lớn cho 1 vùng";
    }

    protected override string getDutchText()
    {
        return "Veroorzaakt schade over een groot gebied";
    }

    protected override string getTurkishText()
    {
        // Unlike the other languages, the Turkish literal also mentions the start of each turn.
        return "Her turun başında geniş alan hasarı veren gülleler teşler.";
    }
}
