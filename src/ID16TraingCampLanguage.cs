/*
 * Returns the name "Poison Hurler" for ten languages, one fixed string per BaseLanguageAdapter
 * override, with nothing stored or formatted.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch have no override here, so they get BaseLanguageAdapter's version.
/// </summary>
public class ID16TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Poison Hurler";
    }

    protected override string getSpanishText()
    {
        return "Lanzador de veneno";
    }

    protected override string getRussianText()
    {
        return "Отравляющий Метатель";
    }

    protected override string getItalianText()
    {
        return "Hurler Avvelenato";
    }

    protected override string getChineseSimpleText()
    {
        return "毒药胡勒";
    }

    protected override string getChineseTradText()
    {
        return "毒藥胡勒";
    }

    protected override string getJapaneseText()
    {
        // Japanese spells the English name in katakana rather than translating it.
        return "ポイズンハーラー";
    }

    protected override string getGermanText()
    {
        return "Giftwerfer";
    }

    protected override string getFrenchText()
    {
        return "Hurleur empoisonné";
    }

    protected override string getTurkishText()
    {
        return "Zehir Atıcısı";
    }
}
