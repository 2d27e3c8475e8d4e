/// <summary>
/// Supplies the localized title for building a gold storage at level 1. The gold storage adapter
/// calls the inherited getText, and each protected override returns one language's fixed string.
/// </summary>
public class TitleBuildGoldStorage : BaseLanguageAdapter {
    protected override string getSpanishText()
    {
        // string.Format with no arguments returns the text as written, so a literal brace here
        // would need to be doubled.
        return string.Format("Construir almacén de oro de nivel 1");
    }

    protected override string getRussianText()
    {
        return string.Format("Построить Золотохранилище Уровня 1");
    }

    protected override string getEnglishText()
    {
        return string.Format("Build Gold Storage Level 1");
    }

    protected override string getItalianText()
    {
        return string.Format("Costruisci la Miniera D'Oro al Livello 1");
    }

    protected override string getChineseSimpleText()
    {
        // The simplified and traditional Chinese entries differ only in character forms.
        return string.Format("建立黄金存储到1级");
    }

    protected override string getChineseTradText()
    {
        return string.Format("建立黃金存儲到1級");
    }

    protected override string getJapaneseText()
    {
        return string.Format("金庫 レベル1を作る");
    }

    protected override string getGermanText()
    {
        return string.Format("Baue Goldlager Level 1");
    }

    protected override string getFrenchText()
    {
        return string.Format("Construire Entrepôt d'Or au niveau 1");
    }

    protected override string getVietNamText()
    {
        return string.Format("Xây dựng kho vàng level 1");
    }

    protected override string getDutchText()
    {
        return string.Format("Bouw gouden opslag op niveau 1");
    }

    protected override string getTurkishText()
    {
        // Returned unchanged, like every other override in this class.
        return string.Format("Altın Deposunu inşa et");
    }
}
