/*
 * Returns the name "Cursing Voodoo" for ten languages, each a fixed string from its own
 * BaseLanguageAdapter override, with no state or formatting.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch are not overridden here, so those languages get whatever
/// BaseLanguageAdapter returns.
/// </summary>
public class ID10TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Cursing Voodoo";
    }

    protected override string getSpanishText()
    {
        return "Vudú maldito";
    }

    protected override string getRussianText()
    {
        return "Вуду Проклинатель";
    }

    protected override string getItalianText()
    {
        return "Vodoo Maledetto";
    }

    protected override string getChineseSimpleText()
    {
        return "诅咒巫术";
    }

    protected override string getChineseTradText()
    {
        return "詛咒巫術";
    }

    protected override string getJapaneseText()
    {
        // Japanese spells the English name in katakana rather than translating it.
        return "カーシングブードゥー";
    }

    protected override string getGermanText()
    {
        return "Verfluchender Voodoo";
    }

    protected override string getFrenchText()
    {
        return "Vaudou maudit";
    }

    protected override string getTurkishText()
    {
        return "Lanetli Vudu Şamanı";
    }
}
