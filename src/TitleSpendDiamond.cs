/*
 * Supplies the localized title of the spend-diamond dialog, with each protected override returning
 * the fixed title in one language.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleSpendDiamond : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Spend Diamonds";
    }

    protected override string getSpanishText()
    {
        return "Gastar diamantes";
    }

    protected override string getRussianText()
    {
        return "Потратить алмазы";
    }

    protected override string getItalianText()
    {
        return "Spendi Diamanti";
    }

    /// <summary>
    /// The two Chinese texts differ only in script: simplified here, traditional in the next
    /// override.
    /// </summary>
    protected override string getChineseSimpleText()
    {
        return "花钻石";
    }

    protected override string getChineseTradText()
    {
        return "花鑽石";
    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンドを使う";
    }

    protected override string getGermanText()
    {
        return "Diamanten Ausgeben";
    }

    protected override string getFrenchText()
    {
        return "Dépenser des diamants";
    }

    protected override string getVietNamText()
    {
        return "Dùng kim cương";
    }

    protected override string getDutchText()
    {
        return "Besteed Diamanten";
    }

    protected override string getTurkishText()
    {
        return "Elmas Harca";
    }
}
