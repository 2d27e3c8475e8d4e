/*
 * Returns the name "Strong Shield Guardian" for ten languages, one fixed string per
 * BaseLanguageAdapter override, with nothing stored or formatted.
 */
using Facebook.Unity;

/// <summary>
/// Vietnamese and Dutch have no override here, so those languages get BaseLanguageAdapter's
/// version.
/// </summary>
public class ID2TraingCampLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Strong Shield Guardian";
    }

    protected override string getSpanishText()
    {
        return "Guardián fuerte del escudo";
    }

    protected override string getRussianText()
    {
        return "Защитник Твёрдощит";
    }

    protected override string getItalianText()
    {
        return "Guardiano dal Potente Scudo";
    }

    protected override string getChineseSimpleText()
    {
        return "强盾卫士";
    }

    protected override string getChineseTradText()
    {
        // Traditional Chinese uses the traditional forms of the simplified characters.
        return "強盾衛士";
    }

    protected override string getJapaneseText()
    {
        return "ストロングシールドガーディアン";
    }

    protected override string getGermanText()
    {
        return "Starker Schildwächter";
    }

    protected override string getFrenchText()
    {
        return "Gardien au bouclier impassible";
    }

    protected override string getTurkishText()
    {
        return "Güçlü Kalkan Muhafızı";
    }
}
