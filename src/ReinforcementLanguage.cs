/*
 * Supplies the noun for reinforcement in twelve languages. Each override returns a fixed string,
 * and callers get the chosen one through getText, inherited from BaseLanguageAdapter.
 */
using System.Security.Cryptography.X509Certificates;
using UnityEngine;

public class ReinforcementLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reinforcement";
    }

    protected override string getSpanishText()
    {
        return "refuerzo";
    }

    protected override string getRussianText()
    {
        return "Армирование";
    }

    protected override string getItalianText()
    {
        return "rinforzo";
    }

    protected override string getChineseSimpleText()
    {
        return "加固";
    }

    protected override string getChineseTradText()
    {
        // Simplified and Traditional Chinese return the same text because these two characters are
        // written the same way in both scripts.
        return "加固";
    }

    protected override string getJapaneseText()
    {
        return "補強";
    }

    protected override string getGermanText()
    {
        return "Verstärkung";
    }

    protected override string getFrenchText()
    {
        return "renforcement";
    }

    protected override string getVietNamText()
    {
        return "Tuyển Mộ";
    }

    protected override string getDutchText()
    {
        return "Versterking";
    }

    protected override string getTurkishText()
    {
        return "Takviye";
    }
}
