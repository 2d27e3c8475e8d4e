/*
 * Localized phrases for rune text, each a BaseLanguageAdapter subclass that overrides one getter
 * per language. The fixed words (army class names and the panel title) return constants. The two
 * rune phrases hold another adapter for the unit name and read its text each time their own text
 * is built. RuneInfoResolver builds the elite phrase, and RuneDesResolver builds the magic shield
 * value line. That line keeps a {0} placeholder for the rune's value.
 */
using Sfs2X.Entities.Data;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sentence for a rune that turns units into their elite form. In the English, Dutch and Turkish
/// overrides the unit name appears twice.
/// </summary>
public class RuneTransformUnits : BaseLanguageAdapter
{
    /// <summary>
    /// The unit-name adapter given by the resolver. It is read through name rather than copied to a
    /// string, so the text is fetched again on each call.
    /// </summary>
    private BaseLanguageAdapter _name;

    public RuneTransformUnits(BaseLanguageAdapter name)
    {
        _name = name;
    }
    private String name
    {
        get { return _name.getText(); }
    }
    /// <summary>
    /// String.Format puts the one name into both {0} slots. With "Vanguard" this gives "Transform
    /// Vanguard into Elite Vanguard".
    /// </summary>
    protected override String getEnglishText()
    {
        return String.Format("Transform {0} into Elite {0}", name);
    }
    protected override String getVietNamText()
    {
        return String.Format("Biến lính {0} thành lính {0} tinh nhuệ ", name);
    }
    protected override String getDutchText()
    {
        return String.Format("Transformeer {0} in Elite {0} ", name);
    }
    protected override String getTurkishText()
    {
        return String.Format("{0}leri Seçkin {0}lere dönüştür", name);
    }
}
/// <summary>
/// Value line for a rune that raises magic damage resistance.
/// </summary>
public class RuneMacgicArmorLanguage : BaseLanguageAdapter
{
    private BaseLanguageAdapter _name;

    public RuneMacgicArmorLanguage(BaseLanguageAdapter name)
    {
        _name = name;
    }
    private String name
    {
        get { return _name.getText(); }
    }
    /// <summary>
    /// The name is concatenated, not formatted, so {0} stays in the result for the rune's value.
    /// For example, a later String.Format with 5 turns "+{0} Magic Shield to Vanguard" into "+5
    /// Magic Shield to Vanguard".
    /// </summary>
    protected override String getEnglishText()
    {
        return "+{0} Magic Shield to " + name;
    }
    protected override String getSpanishText()
    {
        return "+{0} Magic Shield to " + name;
    }
    protected override String getRussianText()
    {
        return "+{0} " + "магический щит" + " " + name;
    }

    /// <summary>
    /// The check matches VanguardLanguage's exact Italian text, which gives "all'Avanguardia";
    /// every other name takes "al ". If that Italian text changes, the vanguard case falls through
    /// to the second branch without any error.
    /// </summary>
    protected override String getItalianText()
    {
        if (name.Equals("Avanguardia")) return "+{0} " + "Scudo Magico" + " all'" + name;
        return "+{0} " + "Scudo Magico" + " al " + name;
    }

    protected override String getChineseSimpleText()
    {
        return "+{0}" + "魔法盾" + name;
    }

    protected override String getChineseTradText()
    {
        return "+{0}" + "魔法盾" + name;
    }

    protected override String getJapaneseText()
    {
        // Japanese puts the name first and the value placeholder later in the sentence, as Turkish
        // does. Code using this text must not assume the number comes first.
        return name + "の" + "魔法シールド" + "を" + "+{0}" + "増加する";
    }

    protected override String getGermanText()
    {
        return "+{0}" + " Magisches Schild" + " des " + name;
    }

    protected override String getFrenchText()
    {
        return "+{0}" + " Bouclier magique à " + name;
    }

    protected override String getVietNamText()
    {
        return "+{0}" + " Giáp phép" + " cho " + name;
    }

    protected override String getDutchText()
    {
        return "+{0}" + " Magisch schild " + name;
    }

    protected override string getTurkishText()
    {
        return name + "lere +{0} Büyü Kalkanı ";
    }
}

/// <summary>
/// A fixed word in each language with no placeholder, so its text is final as returned and needs no
/// formatting.
/// </summary>
public class TowerLanguage : BaseLanguageAdapter
{
    protected override String getEnglishText()
    {
        return "Tower";
    }
    protected override String getSpanishText()
    {
        return "Torre";
    }
    protected override String getRussianText()
    {
        return "башни";
    }
    protected override String getItalianText()
    {
        return "Torre";
    }
    protected override String getChineseSimpleText()
    {
        return "塔";
    }
    protected override String getChineseTradText()
    {
        return "塔";
    }

    protected override String getJapaneseText()
    {
        return "タワー";
    }

    protected override String getGermanText()
    {
        return "Türme";
    }

    protected override String getFrenchText()
    {
        return "Tour";
    }

    protected override String getVietNamText()
    {
        return "Trụ";
    }

    protected override String getDutchText()
    {
        return "Toren ";
    }

    protected override string getTurkishText()
    {
        return "Kulenin";
    }
}

/// <summary>
/// Its Italian text is compared character for character in RuneMacgicArmorLanguage, so any edit
/// here must be made there as well.
/// </summary>
public class VanguardLanguage : BaseLanguageAdapter
{
    protected override String getEnglishText()
    {
        return "Vanguard";
    }
    protected override String getSpanishText()
    {
        return "vanguardia";
    }
    protected override String getRussianText()
    {
        return "авангарда";
    }
    protected override String getItalianText()
    {
        return "Avanguardia";
    }

    protected override String getChineseSimpleText()
    {
        return "先锋";
    }

    protected override String getChineseTradText()
    {
        return "先鋒";
    }

    protected override String getJapaneseText()
    {
        return "前衛部隊";
    }

    protected override String getGermanText()
    {
        return "Vanguard";
    }

    protected override String getFrenchText()
    {
        return "Avant-garde";
    }

    protected override String getVietNamText()
    {
        return "Bộ binh";
    }

    protected override String getDutchText()
    {
        return "Vanguard";
    }

    protected override string getTurkishText()
    {
        return "Öncü";
    }
}

public class SupporterLanguage : BaseLanguageAdapter
{
    protected override String getEnglishText()
    {
        return "Supporter";
    }
    protected override String getSpanishText()
    {
        return "Defensor";
    }
    protected override String getRussianText()
    {
        return "поддержки";
    }
    protected override String getItalianText()
    {
        return "Supporto";
    }

    protected override String getChineseSimpleText()
    {
        return "支持者";
    }

    protected override String getChineseTradText()
    {
        return "支持者";
    }

    protected override String getJapaneseText()
    {
        return "援護部隊";
    }

    protected override String getGermanText()
    {
        return "Helfer";
    }

    protected override String getFrenchText()
    {
        return "Support";
    }

    protected override String getVietNamText()
    {
        return "Cung binh";
    }

    protected override String getDutchText()
    {
        return "Supporter";
    }

    protected override string getTurkishText()
    {
        return "Destekçi";
    }
}

/// <summary>
/// Title of the rune info panel, a constant in each language that takes no arguments.
/// </summary>
public class TitleRuneInfo : BaseLanguageAdapter
{

    protected override String getEnglishText()
    {
        return "Rune Info";
    }
    protected override String getSpanishText()
    {
        return "Información de la runa";
    }
    protected override String getRussianText()
    {
        return "Информация о руне";
    }
    protected override String getItalianText()
    {
        return "Info sulle Rune";
    }

    protected override String getChineseSimpleText()
    {
        return "符文信息";
    }

    protected override String getChineseTradText()
    {
        return "符文信息";
    }

    protected override String getJapaneseText()
    {
        return "ルーンの情報";
    }

    protected override String getGermanText()
    {
        return "Info zur Rune";
    }

    protected override String getFrenchText()
    {
        return "Rune Info";
    }

    protected override String getVietNamText()
    {
        return "Thông tin rune";
    }
    protected override String getDutchText()
    {
        return "Rune info";
    }

    protected override string getTurkishText()
    {
        return "Rün Bilgisi";
    }
}
