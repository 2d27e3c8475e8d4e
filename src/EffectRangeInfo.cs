/// <summary>
/// Supplies the localized label for an effect-range line, one fixed string per language override.
/// The cannon tower dialog shows it on the left of its second info line, beside the tower radius,
/// by calling getText on a new instance, so these overrides are reached through the base class
/// rather than called directly.
/// </summary>
public class EffectRangeInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Rango efectivo";
    }

    protected override string getRussianText()
    {
        return "Радиус действия";
    }

    protected override string getEnglishText()
    {
        return "Effect Ranged ";
    }

    protected override string getItalianText()
    {
        return "Raggio Effettivo";
    }

    protected override string getChineseSimpleText()
    {
        return "效果范围";
    }

    protected override string getChineseTradText()
    {
        return "效果範圍";
    }

    protected override string getJapaneseText()
    {
        return "射程距離";
    }

    protected override string getGermanText()
    {
        return "Effektbereich";
    }

    protected override string getFrenchText()
    {
        return "Portée d'effet";
    }

    protected override string getVietNamText()
    {
        return "Vùng ảnh hưởng";
    }

    protected override string getDutchText()
    {
        return "Effectbereik";
    }

    protected override string getTurkishText()
    {
        return "Etki Alanı";
    }
}
