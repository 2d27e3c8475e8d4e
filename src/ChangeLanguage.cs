using UnityEngine;

/// <summary>
/// Label for the change-enemy button.
/// </summary>
public class ChangeLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Change";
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
        return "Đổi";
    }

    protected override string getTurkishText()
    {
        return "Değiştir";
    }

    protected override string getDutchText()
    {
        return "verandering";
    }
}
