/*
 * Returns the title "Fast and Furious" for ten languages, each a fixed string from its own
 * BaseLanguageAdapter override, with no state.
 */
using Facebook.Unity;

/// <summary>
/// No Vietnamese or Dutch override exists, so those languages fall back to BaseLanguageAdapter.
/// </summary>
public class ID17TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Fast and Furious";
    }

    protected override string getSpanishText()
    {
        return "Rápido y Furioso";
    }

    protected override string getRussianText()
    {
        return "Быстро и безжалостно";
    }

    protected override string getItalianText()
    {
        return "Veloce e Furibondo";
    }

    protected override string getChineseSimpleText()
    {
        return "速度与激情";
    }

    protected override string getChineseTradText()
    {
        return "速度與激情";
    }

    protected override string getJapaneseText()
    {
        return "ワイルドスピード";
    }

    protected override string getGermanText()
    {
        // German and French both keep the English title unchanged.
        return "Fast and Furious";
    }

    protected override string getFrenchText()
    {
        return "Fast and Furious";
    }

    protected override string getTurkishText()
    {
        return "Hızlı ve Öfkeli";
    }
}
