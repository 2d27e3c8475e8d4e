/// <summary>
/// Provides the label for the market stall dialog's second info line, shown beside the stall's
/// maximum held gold, which that dialog prints without number formatting. Each override returns a
/// fixed string for one language and is reached through the inherited getText.
/// </summary>
public class Left2MarketStallInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Soporta Máx";
    }

    protected override string getRussianText()
    {
        return "Макс. вместимость";
    }

    protected override string getEnglishText()
    {
        // Same English wording as the gold storage's first-line label.
        return "Hold max";
    }

    protected override string getItalianText()
    {
        return "Contiene massimo";
    }

    protected override string getChineseSimpleText()
    {
        return "最大持续";
    }

    protected override string getChineseTradText()
    {
        return "最大持續";
    }

    protected override string getJapaneseText()
    {
        return "生産限度";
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
        return "Houd maximaal";
    }

    protected override string getTurkishText()
    {
        return "Azami kapasite";
    }
}
