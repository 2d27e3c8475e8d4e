/// <summary>
/// Provides the label for the observatory dialog's first info line, whose value there is three
/// times the building level, so a level 2 observatory shows this text beside 6. Each override
/// returns one language's fixed text, which the dialog reaches through getText on a fresh instance.
/// </summary>
public class Left1ObservatoryInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Regiones explorables";
    }

    protected override string getRussianText()
    {
        return "Доступные для исследования регионы";
    }

    protected override string getEnglishText()
    {
        return "Explorable regions";
    }

    protected override string getItalianText()
    {
        return "Regioni da Esplorare";
    }

    protected override string getChineseSimpleText()
    {
        return "可探索的地区";
    }

    protected override string getChineseTradText()
    {
        return "可探索的地區";
    }

    protected override string getJapaneseText()
    {
        return "探検可能な地域";
    }

    protected override string getGermanText()
    {
        return "Erkundbare Regionen";
    }

    protected override string getFrenchText()
    {
        return "Régions explorables";
    }

    protected override string getVietNamText()
    {
        return "Vùng mây mở";
    }

    protected override string getDutchText()
    {
        return "Verkenbare regio's";
    }

    protected override string getTurkishText()
    {
        return "Keşfedilebilir bölgeler";
    }
}
