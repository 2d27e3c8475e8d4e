/*
 * Returns the name "Master Axe Centaur" for ten languages, each a fixed string from its own
 * BaseLanguageAdapter override, with no state.
 */
using Facebook.Unity;

/// <summary>
/// No Vietnamese or Dutch override exists here, so those languages fall back to
/// BaseLanguageAdapter.
/// </summary>
public class ID7TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Master Axe Centaur";
    }

    protected override string getSpanishText()
    {
        return "Centauro maestro del acha";
    }

    protected override string getRussianText()
    {
        return "Мастер Кентавр";
    }

    protected override string getItalianText()
    {
        return "Centauro D'Ascia";
    }

    protected override string getChineseSimpleText()
    {
        return "主轴半人马座";
    }

    protected override string getChineseTradText()
    {
        return "主軸半人馬座";
    }

    protected override string getJapaneseText()
    {
        // Japanese spells the English name in katakana rather than translating it.
        return "マスターアックスケンタウルス";
    }

    protected override string getGermanText()
    {
        return "Axtmeister-Zentaur";
    }

    protected override string getFrenchText()
    {
        return "Centaure maître-hache";
    }

    protected override string getTurkishText()
    {
        return "Usta Balta Sentor";
    }
}
