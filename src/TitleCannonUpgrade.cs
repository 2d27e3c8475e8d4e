/// <summary>
/// Supplies the localized cannon tower upgrade title for one level. The constructor stores the
/// level, and each language override puts it into the {0} placeholder of its own sentence.
/// </summary>
public class TitleCannonUpgrade : BaseLanguageAdapter {

    /// <summary>
    /// Printed as given; the cannon adapter passes the current level plus one, so a tower at level
    /// 3 gets a level 4 title.
    /// </summary>
    int level;
    public TitleCannonUpgrade(int level)
    {
        this.level = level;
    }
    protected override string getSpanishText()
    {
        // Every language uses {0} once, but its position varies with word order.
        return string.Format("Mejorar torre de cañón a nivel {0}", level);
    }

    protected override string getRussianText()
    {
        return string.Format("Улучшить Артиллерийскую башню до Уровня {0}", level);
    }

    protected override string getEnglishText()
    {
        return string.Format("Upgrade Cannon Tower To Level {0}", level);
    }

    protected override string getItalianText()
    {
        return string.Format("Aggiorna la Torre Cannone al Livello {0}", level);
    }

    protected override string getChineseSimpleText()
    {
        // In Chinese the number sits before 级, giving e.g. 4级.
        return string.Format("将炮塔升级至{0}级", level);
    }

    protected override string getChineseTradText()
    {
        return string.Format("將砲塔升級至{0}級", level);
    }

    protected override string getJapaneseText()
    {
        return string.Format("大砲タワーをレベル{0}にアップグレードする", level);
    }

    protected override string getGermanText()
    {
        return string.Format("Verbessere Kanonenturm auf Level {0}", level);
    }

    protected override string getFrenchText()
    {
        return string.Format("Améliorer Tour Cannon au niveau {0}", level);
    }

    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp trụ cannon lên level {0}", level);
    }

    protected override string getDutchText()
    {
        return string.Format("Upgrade Cannon Tower naar niveau {0}", level);
    }

    protected override string getTurkishText()
    {
        // The number is joined to ".Seviyeye" with no space, giving e.g. "4.Seviyeye".
        return string.Format("Top Kulesini {0}.Seviyeye geliştir", level);
    }
}
