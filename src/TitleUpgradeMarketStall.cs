/// <summary>
/// Supplies the localized market stall upgrade title for a given level. The market adapter builds
/// it with the next level, and the inherited getText returns the matching override with the level
/// substituted for {0}.
/// </summary>
public class TitleUpgradeMarketStall : BaseLanguageAdapter {
    /// <summary>
    /// Set once by the constructor; the adapter passes level + 1, so a stall at level 1 gets a
    /// level 2 title.
    /// </summary>
    int level;
    public TitleUpgradeMarketStall(int level)
    {
        this.level = level;
    }

    protected override string getSpanishText()
    {
        // {0} is the only argument slot in each string.
        return string.Format("Mejorar puesto de mercado a nivel {0}", level);
    }

    protected override string getRussianText()
    {
        return string.Format("Улучшить Рыночную палатку до Уровня {0}", level);
    }

    protected override string getEnglishText()
    {
        return string.Format("Upgrade Market Stall To level {0}", level);
    }

    protected override string getItalianText()
    {
        return string.Format("Aggiorna la Bancarella al Livello {0}", level);
    }

    protected override string getChineseSimpleText()
    {
        // In Chinese the number precedes 级, e.g. 2级.
        return string.Format("升级市场失速至{0}级", level);
    }

    protected override string getChineseTradText()
    {
        return string.Format("升級市場失速至{0}級", level);
    }

    protected override string getJapaneseText()
    {
        return string.Format("屋台をレベル{0}にアップグレードする", level);
    }

    protected override string getGermanText()
    {
        return string.Format("Verbessere Marktstand Level {0}", level);
    }

    protected override string getFrenchText()
    {
        return string.Format("Améliorer Marché au niveau {0}", level);
    }

    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp Gian hàng lên level {0}", level);
    }

    protected override string getDutchText()
    {
        return string.Format("Upgrade Market Stall naar niveau {0}", level);
    }

    protected override string getTurkishText()
    {
        // The number is joined to ".Seviyeye", as in "2.Seviyeye".
        return string.Format("Pazar Tezgâhını {0}.Seviyeye inşa et", level);
    }
}
