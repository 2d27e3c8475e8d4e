/// <summary>
/// Supplies the localized title for building a gunship at level 1. The gunship adapter calls the
/// inherited getText, which resolves to one of these fixed per-language strings.
/// </summary>
public class TitleBuildGunShip : BaseLanguageAdapter {

    protected override string getSpanishText()
    {
        // With no format arguments, string.Format returns this text unchanged.
        return string.Format("Construir nave de combate de nivel 1");
    }

    protected override string getRussianText()
    {
        return string.Format("Построить Артиллерийский корабль Уровня 1");
    }

    protected override string getEnglishText()
    {
        return string.Format("Build Gunship Level 1");
    }

    protected override string getItalianText()
    {
        return string.Format("Costruisci la Cannoniera al Livello 1");
    }

    protected override string getChineseSimpleText()
    {
        // The Chinese entries pair simplified and traditional forms of the same title.
        return string.Format("建立武装直升机1级");
    }

    protected override string getChineseTradText()
    {
        return string.Format("建立武裝直升機1級");
    }

    protected override string getJapaneseText()
    {
        return string.Format("ガンシップ レベル1を作る");
    }

    protected override string getGermanText()
    {
        return string.Format("Baue Kriegsschiff Level 1");
    }

    protected override string getFrenchText()
    {
        return string.Format("Construire Navire Artilleur au niveau 1");
    }

    protected override string getVietNamText()
    {
        return string.Format("Xây dựng Hạm đội level 1");
    }

    protected override string getDutchText()
    {
        return string.Format("Bouw kanonschip tot level 1");
    }

    protected override string getTurkishText()
    {
        // Fixed text; nothing in this class varies with the building.
        return string.Format("Silah Gemisini inşa et");
    }
}
