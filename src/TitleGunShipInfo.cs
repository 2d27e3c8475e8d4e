/// <summary>
/// Builds the gunship dialog title, with the building's level inserted through string.Format. The
/// constructor only stores the building; each language override reads b.level when getText reaches
/// it, so the title reflects the level at call time, not at construction.
/// </summary>
public class TitleGunShipInfo : BaseLanguageAdapter
{
    private BuildingV2 b;
    public TitleGunShipInfo(BuildingV2 b)
    {
        // A null building makes every getter throw when it reads b.level.
        this.b = b;
    }

    protected override string getSpanishText()
    {
        return string.Format("Cañón Nivel {0}", b.level);
    }

    protected override string getRussianText()
    {
        return string.Format("Артиллерийский корабль Уровень {0}", b.level);
    }

    protected override string getEnglishText()
    {
        return string.Format("Gunship Level {0}", b.level);
    }

    protected override string getItalianText()
    {
        return string.Format("Nave di Pistola Livello {0}", b.level);
    }

    protected override string getChineseSimpleText()
    {
        // The Chinese formats place the level before the name, so level 5 yields a string starting
        // with 5.
        return string.Format("{0}级枪船", b.level);
    }

    protected override string getChineseTradText()
    {
        return string.Format("{0}級槍船", b.level);
    }

    protected override string getJapaneseText()
    {
        return string.Format("ガンシップレベル{0}", b.level);
    }

    protected override string getGermanText()
    {
        return string.Format("Kanonenschiff Level {0}", b.level);
    }

    protected override string getFrenchText()
    {
        return string.Format("Vaisseau Artilleur Niveau {0}", b.level);
    }

    protected override string getVietNamText()
    {
        return string.Format("Hạm Đội Level {0}", b.level);
    }

    protected override string getDutchText()
    {
        return string.Format("Kanonschip Niveau {0}", b.level);
    }

    protected override string getTurkishText()
    {
        // Turkish also leads with the level: level 3 gives Seviye 3 Silah Gemisi.
        return string.Format("Seviye {0} Silah Gemisi", b.level);
    }
}
