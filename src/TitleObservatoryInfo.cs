/// <summary>
/// Builds the observatory dialog title, with the building's level inserted through string.Format.
/// The constructor only stores the building, and each language override reads b.level when getText
/// reaches it, so the title tracks the level at call time rather than at construction.
/// </summary>
public class TitleObservatoryInfo : BaseLanguageAdapter
{
    private BuildingV2 b;
    public TitleObservatoryInfo(BuildingV2 b)
    {
        // A null building makes every getter throw when it reads b.level.
        this.b = b;
    }

    protected override string getSpanishText()
    {
        return string.Format("Observatorio nivel {0}", b.level);
    }

    protected override string getRussianText()
    {
        return string.Format("Обсерватория Уровень {0}", b.level);
    }

    protected override string getEnglishText()
    {
        return string.Format("Observatory Level {0}", b.level);
    }

    protected override string getItalianText()
    {
        return string.Format("Osservatorio Livello {0}", b.level);
    }

    protected override string getChineseSimpleText()
    {
        // The Chinese formats place the level first, so level 5 yields a string starting with 5.
        return string.Format("{0}级天文台", b.level);
    }

    protected override string getChineseTradText()
    {
        return string.Format("{0}級天文台", b.level);
    }

    protected override string getJapaneseText()
    {
        return string.Format("観測所 レベル{0}", b.level);
    }

    protected override string getGermanText()
    {
        return string.Format("Observatorium Level {0}", b.level);
    }

    protected override string getFrenchText()
    {
        return string.Format("Observatoire Niveau {0}", b.level);
    }

    protected override string getVietNamText()
    {
        return string.Format("Đài quan sát Level {0}", b.level);
    }

    protected override string getDutchText()
    {
        return string.Format("Observatorium Niveau {0}", b.level);
    }

    protected override string getTurkishText()
    {
        // Turkish also leads with the level: level 3 gives Seviye 3 Rasathane.
        return string.Format("Seviye {0} Rasathane", b.level);
    }
}
