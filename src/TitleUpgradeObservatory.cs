/*
 * Supplies the localized observatory upgrade title for a given level. The observatory adapter
 * constructs it with the next level and reads it through the inherited getText, which returns one
 * of these overrides formatted with that level.
 */
using UnityEngine;

public class TitleUpgradeObservatory : BaseLanguageAdapter {
    /// <summary>
    /// The level to print; the adapter passes the current level plus one, even at level 0, which
    /// yields level 1.
    /// </summary>
    int level;
    public TitleUpgradeObservatory(int level)
    {
        this.level = level;
    }

    protected override string getSpanishText()
    {
        // {0} appears once per string, placed according to each language's word order.
        return string.Format("Mejorar observatorio a nivel {0}", level);
    }

    protected override string getRussianText()
    {
        return string.Format("Улучшить Обсерваторию до Уровня {0}", level);
    }

    protected override string getEnglishText()
    {
        return string.Format("Upgrade Observatory To Level {0}", level);
    }

    protected override string getItalianText()
    {
        return string.Format("Aggiorna l'Osservatorio al Livello {0}", level);
    }

    protected override string getChineseSimpleText()
    {
        // In Chinese the number goes right before 级.
        return string.Format("升级观景台至{0}级", level);
    }

    protected override string getChineseTradText()
    {
        return string.Format("升級觀景台至{0}級", level);
    }

    protected override string getJapaneseText()
    {
        return string.Format("観測所をレベル{0}にアップグレードする", level);
    }

    protected override string getGermanText()
    {
        return string.Format("Verbessere Observatorium auf Level {0}", level);
    }

    protected override string getFrenchText()
    {
        return string.Format("Améliorer Observatoire au niveau {0}", level);
    }

    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp đài quan sát lên level {0}", level);
    }

    protected override string getDutchText()
    {
        return string.Format("Observatorium upgraden naar niveau {0}", level);
    }

    protected override string getTurkishText()
    {
        // The Turkish output reads e.g. "2.Seviyeye" with no space.
        return string.Format("Rasathaneyi {0}.Seviyeye geliştir", level);
    }
}
