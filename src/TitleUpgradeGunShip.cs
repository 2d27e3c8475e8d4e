/// <summary>
/// Supplies the localized gunship upgrade title for a given level. The adapter constructs it with
/// the next level, and getText, inherited from the base, returns the override for the current
/// language with {0} replaced by that level.
/// </summary>
public class TitleUpgradeGunShip : BaseLanguageAdapter {

    /// <summary>
    /// Shown verbatim; the adapter passes the current level plus one, so a level 5 gunship gets a
    /// level 6 title.
    /// </summary>
    int level;
    public TitleUpgradeGunShip(int level)
    {
        this.level = level;
    }
    protected override string getSpanishText()
    {
        // Each override uses {0} exactly once.
        return string.Format("Mejorar nave de combate a nivel {0}", level);
    }

    protected override string getRussianText()
    {
        return string.Format("Улучшить Артиллерийский корабль Уровня {0}", level);
    }

    protected override string getEnglishText()
    {
        return string.Format("Upgrade Gunship To Level {0}", level);
    }

    protected override string getItalianText()
    {
        return string.Format("Aggiorna la Cannoniera al Livello {0}", level);
    }

    protected override string getChineseSimpleText()
    {
        // In Chinese the level comes before 级.
        return string.Format("升级武装直升机到{0}级", level);
    }

    protected override string getChineseTradText()
    {
        return string.Format("升級武裝直升機到{0}級", level);
    }

    protected override string getJapaneseText()
    {
        return string.Format("ガンシップをレベル{0}にアップグレードする", level);
    }

    protected override string getGermanText()
    {
        return string.Format("Verbessere Kanonenboot auf Level {0}", level);
    }

    protected override string getFrenchText()
    {
        return string.Format("Améliorer Navire Artilleur au niveau {0}", level);
    }

    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp Hạm đội lên level {0}", level);
    }

    protected override string getDutchText()
    {
        return string.Format("Upgrade kanonschip naar niveau {0}", level);
    }

    protected override string getTurkishText()
    {
        // Turkish attaches the number to ".Seviyeye" with no space.
        return string.Format("Silah Gemisini {0}.Seviyeye geliştir", level);
    }
}
