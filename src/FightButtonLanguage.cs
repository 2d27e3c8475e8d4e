/*
 * Supplies the "Fight" caption in twelve languages as fixed strings, one BaseLanguageAdapter
 * override per language; nothing is stored or formatted, so each call returns the same text.
 */
using Facebook.Unity;

/// <summary>
/// Adding a language means adding its matching protected override; any language left out falls back
/// to BaseLanguageAdapter's own version.
/// </summary>
public class FightButtonLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Fight";
    }

    protected override string getSpanishText()
    {
        return "Pelear";
    }

    protected override string getRussianText()
    {
        return "Сражение";
    }

    protected override string getItalianText()
    {
        return "Combattimento";
    }

    protected override string getChineseSimpleText()
    {
        return "斗争";
    }

    protected override string getChineseTradText()
    {
        return "鬥爭";
    }

    protected override string getJapaneseText()
    {
        return "戦闘";
    }

    protected override string getGermanText()
    {
        return "Kampf";
    }

    protected override string getFrenchText()
    {
        return "Combat";
    }

    protected override string getVietNamText()
    {
        return "Chiến đấu";
    }

    protected override string getDutchText()
    {
        return "Vecht";
    }

    protected override string getTurkishText()
    {
        return "Savaş";
    }
}
