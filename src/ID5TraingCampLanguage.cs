/*
 * Returns the name "Unstoppable Knight" for ten languages, each a fixed string from its own
 * BaseLanguageAdapter override, with no state.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch are not overridden here, so BaseLanguageAdapter supplies their text.
/// </summary>
public class ID5TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Unstoppable Knight";
    }

    protected override string getSpanishText()
    {
        return "Caballero imparable";
    }

    protected override string getRussianText()
    {
        return "Неудержимый Рыцарь";
    }

    protected override string getItalianText()
    {
        return "Cavaliere Inarrestabile";
    }

    protected override string getChineseSimpleText()
    {
        return "不可阻挡的骑士";
    }

    protected override string getChineseTradText()
    {
        return "不可阻擋的騎士";
    }

    protected override string getJapaneseText()
    {
        // Japanese writes the English name phonetically in katakana instead of translating it.
        return "アンストッパブルナイト";
    }

    protected override string getGermanText()
    {
        return "Unaufhaltsamer Ritter";
    }

    protected override string getFrenchText()
    {
        return "Chevalier imparable";
    }

    protected override string getTurkishText()
    {
        return "Durdurulamaz Şövalye";
    }
}
