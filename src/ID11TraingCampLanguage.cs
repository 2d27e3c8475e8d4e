/*
 * Returns the name "Wolf Bite Rider" for ten languages, one fixed string per BaseLanguageAdapter
 * override, with nothing stored or formatted.
 */
using Facebook.Unity;

/// <summary>
/// No Vietnamese or Dutch override exists here, so those languages fall back to
/// BaseLanguageAdapter's version.
/// </summary>
public class ID11TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Wolf Bite Rider";
    }

    protected override string getSpanishText()
    {
        return "Jinete de mordedura de lobo";
    }

    protected override string getRussianText()
    {
        return "Набежчик Волчий Укус";
    }

    protected override string getItalianText()
    {
        return "Fantino dal Morso di Lupo";
    }

    protected override string getChineseSimpleText()
    {
        return "狼咬人骑士";
    }

    protected override string getChineseTradText()
    {
        return "狼咬人騎士";
    }

    protected override string getJapaneseText()
    {
        // Japanese transliterates the English name into katakana instead of translating its words.
        return "ウォルフバイトライダー";
    }

    protected override string getGermanText()
    {
        return "Wolfbiss-Reiter";
    }

    protected override string getFrenchText()
    {
        return "Cavalier de morsure de loup";
    }

    protected override string getTurkishText()
    {
        return "Kurt Isırığı Binicisi";
    }
}
