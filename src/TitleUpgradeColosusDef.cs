/*
 * Supplies the localized heading for upgrading the defensive colossus, formatting the stored
 * target level into every language's text; callers read it through getText.
 */
using UnityEngine;

#region Languages
public class TitleUpgradeColosusDef : BaseLanguageAdapter
{
    /// <summary>
    /// Target level as passed by the caller; DefenceStatueUpgradeDIalogAdapter passes level + 1, so
    /// a level-2 statue produces Upgrade Defensive Colossus To Level 3.
    /// </summary>
    private int b;

    public TitleUpgradeColosusDef(int b) : base()
    {
        this.b = b;
    }

    protected override string getSpanishText()
    {
        return string.Format("Mejorar coloso defensivo a nivel {0}", this.b);
    }

    protected override string getRussianText()
    {
        return string.Format("Улучшить Защитный Колосс до Уровня {0}", this.b);
    }

    protected override string getEnglishText()
    {
        return string.Format("Upgrade Defensive Colossus To Level {0}", this.b);
    }

    protected override string getItalianText()
    {
        return string.Format("Aggiorna il Colosso Difensivo al Livello {0}", this.b);
    }

    protected override string getChineseSimpleText()
    {
        return string.Format("将防御性巨人升级至{0}级", this.b);
    }

    protected override string getChineseTradText()
    {
        return string.Format("將防禦性巨人升級至{0}級", this.b);
    }

    protected override string getJapaneseText()
    {
        return string.Format("守りの巨像をレベル{0}にアップグレードする", this.b);
    }

    protected override string getGermanText()
    {
        return string.Format("Verbessere Defensiven Koloss auf Level {0}", this.b);
    }

    protected override string getFrenchText()
    {
        return string.Format("Améliorer Colosse de Défense au niveau {0}", this.b);
    }

    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp Tượng phòng thủ lên level {0}", this.b);
    }

    protected override string getDutchText()
    {
        return string.Format("Defensieve Colossus upgraden naar niveau {0}", this.b);
    }

    protected override string getTurkishText()
    {
        // The level sits directly before .Seviyeye with no space, e.g. 3 gives Savungan Dev
        // Heykeli 3.Seviyeye geliştir.
        return string.Format("Savungan Dev Heykeli {0}.Seviyeye geliştir", this.b);
    }
}
#endregion
