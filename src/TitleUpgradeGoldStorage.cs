/// <summary>
/// Supplies the localized title for upgrading a gold storage to a given level. The gold storage
/// adapter builds it with the next level, and the inherited getText picks one override, which
/// formats that level into its sentence.
/// </summary>
public class TitleUpgradeGoldStorage : BaseLanguageAdapter {

    /// <summary>
    /// The level to display; the adapter passes the building's level plus one, so level 2 reads 3.
    /// </summary>
    int level;
    public TitleUpgradeGoldStorage(int level)
    {
        this.level = level;
    }

    protected override string getSpanishText()
    {
        // {0} takes the level; each language places it where its grammar needs it.
        return string.Format("Mejorar almacén de oro a nivel {0}", level);
    }

    protected override string getRussianText()
    {
        return string.Format("Улучшить Золотохранилище до Уровня {0}", level);
    }

    protected override string getEnglishText()
    {
        return string.Format("Upgrade Gold Storage To Level {0}", level);
    }

    protected override string getItalianText()
    {
        return string.Format("Aggiorna la Miniera D'Oro al Livello {0}", level);
    }

    protected override string getChineseSimpleText()
    {
        return string.Format("将黄金存储升级到{0}级", level);
    }

    protected override string getChineseTradText()
    {
        return string.Format("將黃金存儲升級到{0}級", level);
    }

    protected override string getJapaneseText()
    {
        // The Japanese title puts the number right after レベル, e.g. レベル3.
        return string.Format("金庫をレベル{0}にアップグレードする", level);
    }

    protected override string getGermanText()
    {
        return string.Format("Verbessere Goldlager auf Level {0}", level);
    }

    protected override string getFrenchText()
    {
        return string.Format("Améliorer Entrepôt d'Or au niveau {0}", level);
    }

    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp kho vàng lên level {0}", level);
    }

    protected override string getDutchText()
    {
        return string.Format("Gouden opslag upgraden naar niveau {0}", level);
    }

    protected override string getTurkishText()
    {
        // The number is glued to ".Seviyeye", e.g. "3.Seviyeye".
        return string.Format("Altın Deposunu {0}.Seviyeye geliştir", level);
    }
}
