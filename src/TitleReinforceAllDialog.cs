/*
 * Supplies a title reading roughly "reinforce all warships" in twelve languages. Each override
 * returns a fixed string, and callers read the chosen one through getText, inherited from
 * BaseLanguageAdapter. The two Chinese overrides differ only in script: simplified characters for
 * one and traditional characters for the other.
 */
using System.Security.Cryptography.X509Certificates;
using UnityEngine;

public class TitleReinforceAllDialog : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reinforce All Warships";
    }


    protected override string getVietNamText()
    {
        return "Tuyển mộ tất cả tàu chiến";
    }

    protected override string getDutchText()
    {
        return "Versterk alle oorlogsschepen";
    }

    protected override string getSpanishText()
    {
        return "Reforzar todos los buques de guerra";
    }

    protected override string getRussianText()
    {
        return "Укрепление всех кораблей";
    }

    protected override string getItalianText()
    {
        return "Rafforzare tutte le navi da guerra";
    }

    protected override string getChineseSimpleText()
    {
        return "加强所有军舰";
    }

    protected override string getChineseTradText()
    {
        return "加強所有軍艦";
    }

    protected override string getJapaneseText()
    {
        return "すべての軍艦を強化します。";
    }

    protected override string getGermanText()
    {
        return "Alle Kriegsschiffe zu verstärken";
    }

    protected override string getFrenchText()
    {
        return "Renforcer tous les navires de guerre";
    }

    protected override string getTurkishText()
    {
        return "Bütün Savaş gemilerini takviye et";
    }
}
