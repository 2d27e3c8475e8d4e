/// <summary>
/// Provides the label for the first info line of the gold storage dialog, which sets it beside the
/// formatted maximum gold the storage holds. Each override returns one language's fixed text, and
/// the dialog reads it through getText on a new instance.
/// </summary>
public class Left1GoldStorageInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Soporta max";
    }

    protected override string getRussianText()
    {
        return "Макс. вместимость";
    }

    protected override string getEnglishText()
    {
        // Same English wording as the market stall's second-line label.
        return "Hold max";
    }

    protected override string getItalianText()
    {
        return "Contiene Massimo";
    }

    protected override string getChineseSimpleText()
    {
        return "最大储存量";
    }

    protected override string getChineseTradText()
    {
        return "最大儲存量";
    }

    protected override string getJapaneseText()
    {
        return "食料貯蔵限度";
    }

    protected override string getGermanText()
    {
        return "Max. Lagerkapazität";
    }

    protected override string getFrenchText()
    {
        return "Capacité max";
    }

    protected override string getVietNamText()
    {
        return "Sức chứa tối đa";
    }

    protected override string getDutchText()
    {
        return "Houdt maximaal";
    }

    protected override string getTurkishText()
    {
        return "Depo Kapasitesi";
    }
}
