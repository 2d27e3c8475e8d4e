using UnityEngine;

/// <summary>
/// Builds the "upgrade academy to level N" title in twelve languages by formatting one stored level
/// number into each template. The academy adapter passes the building level plus one, so the title
/// shows the level being upgraded to rather than the current level.
/// </summary>
public class TitleUpgradeAcademy : BaseLanguageAdapter
{
    /// <summary>
    /// The target level inserted at {0}; it is set once by the constructor.
    /// </summary>
    private int b;
    public TitleUpgradeAcademy(int b)
    {
        this.b = b;
    }
    protected override string getSpanishText()
    {
        // For example, new TitleUpgradeAcademy(4) gives "Mejorar academia a nivel 4" here and
        // "Upgrade Academy To Level 4" in English. The Turkish template adds a period after the
        // number.
        return string.Format("Mejorar academia a nivel {0}", b);
    }
    protected override string getRussianText()
    {
        return string.Format("Улучшить Академию до Уровня {0}", b);
    }
    protected override string getEnglishText()
    {
        return string.Format("Upgrade Academy To Level {0}", b);
    }
    protected override string getItalianText()
    {
        return string.Format("Aggiorna l'Accademia al Livello {0}", b);
    }
    protected override string getChineseSimpleText()
    {
        return string.Format("升级学院到{0}级", b);
    }
    protected override string getChineseTradText()
    {
        return string.Format("升級學院到{0}級", b);
    }
    protected override string getJapaneseText()
    {
        return string.Format("アカデミーをレベル{0}にアップグレードする", b);
    }
    protected override string getGermanText()
    {
        return string.Format("Verbessere Akademie auf Level {0}", b);
    }
    protected override string getFrenchText()
    {
        return string.Format("Améliorer Académie au niveau {0}", b);
    }
    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp học viện lên level {0}", b);
    }
    protected override string getDutchText()
    {
        return string.Format("Upgrade Academy naar niveau {0}", b);
    }
    protected override string getTurkishText()
    {
        return string.Format("Akademiyi {0}.Seviyeye geliştir", b);
    }
}
