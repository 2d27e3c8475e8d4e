/*
 * Supplies the word "Stage" in twelve languages as fixed strings, one BaseLanguageAdapter override
 * per language; nothing is stored or formatted, so each call returns identical text.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch are overridden here, unlike the numbered name classes, so no language shown
/// relies on BaseLanguageAdapter.
/// </summary>
public class StageLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Stage";
    }

    protected override string getSpanishText()
    {
        return "Escenario";
    }

    protected override string getRussianText()
    {
        return "Уровень";
    }

    protected override string getItalianText()
    {
        return "Stadio";
    }

    protected override string getChineseSimpleText()
    {
        return "阶段";
    }

    protected override string getChineseTradText()
    {
        // Traditional Chinese uses the traditional form of the simplified second character.
        return "階段";
    }

    protected override string getJapaneseText()
    {
        return "ステージ";
    }

    protected override string getGermanText()
    {
        return "Stufe";
    }

    protected override string getFrenchText()
    {
        return "Etape";
    }

    protected override string getVietNamText()
    {
        return "Giai đoạn";
    }

    protected override string getDutchText()
    {
        return "Stage ";
    }

    protected override string getTurkishText()
    {
        return "Bölüm";
    }
}
