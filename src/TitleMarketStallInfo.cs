/// <summary>
/// Builds the market stall dialog title, with the building's level inserted through string.Format.
/// The constructor just stores the building, and each language override reads b.level only when
/// getText reaches it, so the title shows the level current at that call.
/// </summary>
public class TitleMarketStallInfo : BaseLanguageAdapter
{
    private BuildingV2 b;
    public TitleMarketStallInfo(BuildingV2 b)
    {
        // A null building makes every getter throw when it reads b.level.
        this.b = b;
    }

    protected override string getSpanishText()
    {
        return string.Format("Puesto de mercado nivel {0}", b.level);
    }

    protected override string getRussianText()
    {
        return string.Format("Рыночная палатка Уровень {0}", b.level);
    }

    protected override string getEnglishText()
    {
        return string.Format("Market Stall Level {0}", b.level);
    }

    protected override string getItalianText()
    {
        return string.Format("Bancarella Livello {0}", b.level);
    }

    protected override string getChineseSimpleText()
    {
        // The Chinese formats place the level first, so level 5 yields a string starting with 5.
        return string.Format("{0}级市场失速", b.level);
    }

    protected override string getChineseTradText()
    {
        return string.Format("{0}級市場失速", b.level);
    }

    protected override string getJapaneseText()
    {
        return string.Format("屋台 レベル{0}", b.level);
    }

    protected override string getGermanText()
    {
        return string.Format("Marktstand Level {0}", b.level);
    }

    protected override string getFrenchText()
    {
        return string.Format("Marché Niveau {0}", b.level);
    }

    protected override string getVietNamText()
    {
        return string.Format("Gian hàng Level {0}", b.level);
    }

    protected override string getDutchText()
    {
        return string.Format("Marktkraam Niveau  {0}", b.level);
    }

    protected override string getTurkishText()
    {
        // Turkish also leads with the level: level 3 gives Seviye 3 Pazar Tezgâhı.
        return string.Format("Seviye {0} Pazar Tezgâhı", b.level);
    }
}
