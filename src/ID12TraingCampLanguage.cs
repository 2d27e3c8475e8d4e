/*
 * Returns the name "Boom Boomba" for ten languages as fixed strings, one BaseLanguageAdapter
 * override each, with no state.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch are not overridden, so BaseLanguageAdapter supplies their text.
/// </summary>
public class ID12TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Boom Boomba";
    }

    protected override string getSpanishText()
    {
        return "Bomba Boom";
    }

    protected override string getRussianText()
    {
        return "Подрывник Бабум";
    }

    protected override string getItalianText()
    {
        // Italian, German and French all return the English name unchanged.
        return "Boom Boomba";
    }

    protected override string getChineseSimpleText()
    {
        return "爆炸砰砰";
    }

    protected override string getChineseTradText()
    {
        // Traditional Chinese is identical to the simplified string.
        return "爆炸砰砰";
    }

    protected override string getJapaneseText()
    {
        return "ブームボンバ";
    }

    protected override string getGermanText()
    {
        return "Boom Boomba";
    }

    protected override string getFrenchText()
    {
        return "Boom Boomba";
    }

    protected override string getTurkishText()
    {
        return "Bom Bomba";
    }
}
