/// <summary>
/// Supplies the localized title for building a market stall at level 1. The market adapter uses it
/// through the inherited getText, and each override returns a constant string.
/// </summary>
public class TitleBuildMarketStall : BaseLanguageAdapter {

    protected override string getSpanishText()
    {
        // string.Format without arguments returns the string as is; braces would need to be
        // doubled.
        return string.Format("Construir puesto de mercado de nivel 1");
    }

    protected override string getRussianText()
    {
        return string.Format("Построить Рыночную палатку Уровня 1");
    }

    protected override string getEnglishText()
    {
        return string.Format("Build Market Stall To Level 1");
    }

    protected override string getItalianText()
    {
        return string.Format("Costruisci la Bancarella al Livello 1");
    }

    protected override string getChineseSimpleText()
    {
        // The simplified and traditional Chinese titles differ only in character forms.
        return string.Format("建立市场失稳至1级");
    }

    protected override string getChineseTradText()
    {
        return string.Format("建立市場失穩至1級");
    }

    protected override string getJapaneseText()
    {
        return string.Format("屋台 レベル1を作る");
    }

    protected override string getGermanText()
    {
        return string.Format("Baue Marktstand Level 1");
    }

    protected override string getFrenchText()
    {
        return string.Format("Construire Marché au niveau 1");
    }

    protected override string getVietNamText()
    {
        return string.Format("Xây dựng Gian hàng level 1");
    }

    protected override string getDutchText()
    {
        return string.Format("Bouw marktkraam tot niveau 1");
    }

    protected override string getTurkishText()
    {
        // Fixed text like the rest, with no level argument.
        return string.Format("Pazar Tezgâhını inşa et");
    }
}
