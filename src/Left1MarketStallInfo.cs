/// <summary>
/// Provides the label for the market stall dialog's first info line, which shows the formatted gold
/// produced per hour. Every override returns a fixed string for one language, and since none reads
/// any state, the dialog can build a new instance and call getText each time.
/// </summary>
public class Left1MarketStallInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Oro por hora";
    }

    protected override string getRussianText()
    {
        return "Золото в час";
    }

    protected override string getEnglishText()
    {
        return "Gold per hour";
    }

    protected override string getItalianText()
    {
        return "Oro all'ora";
    }

    protected override string getChineseSimpleText()
    {
        return "每小时金";
    }

    protected override string getChineseTradText()
    {
        return "每小時金";
    }

    protected override string getJapaneseText()
    {
        return "1時間毎のゴールド生産量";
    }

    protected override string getGermanText()
    {
        return "Gold pro Stunde";
    }

    protected override string getFrenchText()
    {
        return "Or par heure";
    }

    protected override string getVietNamText()
    {
        return "Vàng mỗi giờ";
    }

    protected override string getDutchText()
    {
        return "Goud per uur";
    }

    protected override string getTurkishText()
    {
        return "Saatlik altın";
    }
}
