/*
 * Supplies the title "Elven Ruins" in twelve languages as fixed strings, one BaseLanguageAdapter
 * override per language, with nothing stored or formatted between calls.
 */
using Facebook.Unity;

/// <summary>
/// Every language override present in the other classes here appears, so changing the title means
/// editing all twelve methods.
/// </summary>
public class TitleRuinsLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Elven Ruins";
    }

    protected override string getSpanishText()
    {
        return "Ruinas Élficas";
    }

    protected override string getRussianText()
    {
        return "Эльфийские руины";
    }

    protected override string getItalianText()
    {
        return "Rovine di Elven";
    }

    protected override string getChineseSimpleText()
    {
        return "精灵遗址";
    }

    protected override string getChineseTradText()
    {
        // Traditional Chinese uses the traditional forms of the simplified characters.
        return "精靈遺址";
    }

    protected override string getJapaneseText()
    {
        return "エルフの遺跡";
    }

    protected override string getGermanText()
    {
        return "Runen der Elfen";
    }

    protected override string getFrenchText()
    {
        return "Ruines Elfiques";
    }

    protected override string getVietNamText()
    {
        // Vietnamese returns the English title unchanged rather than a translation.
        return "Elven Ruins";
    }
    protected override string getDutchText()
    {
        return "Elven ruïnes";
    }

    protected override string getTurkishText()
    {
        return "Elf Harabeleri";
    }
}
