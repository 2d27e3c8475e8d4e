/*
 * Returns the name "Undead Nemesis" for ten languages, each a fixed string from its own
 * BaseLanguageAdapter override, with no state.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch are not overridden, so BaseLanguageAdapter supplies the text for them.
/// </summary>
public class ID15TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Undead Nemesis";
    }

    protected override string getSpanishText()
    {
        return "Némesis zombi";
    }

    protected override string getRussianText()
    {
        return "Восставшая Немезида";
    }

    protected override string getItalianText()
    {
        return "Nemesi Immortale";
    }

    protected override string getChineseSimpleText()
    {
        return "不死复仇者";
    }

    protected override string getChineseTradText()
    {
        return "不死復仇者";
    }

    protected override string getJapaneseText()
    {
        // Japanese transliterates the English name into katakana instead of translating it.
        return "アンデッドネメシス";
    }

    protected override string getGermanText()
    {
        return "Untoter Nemesis";
    }

    protected override string getFrenchText()
    {
        return "Némésis mort-vivant";
    }

    protected override string getTurkishText()
    {
        return "Ölümsüz İntikam";
    }
}
