/// <summary>
/// Supplies, in twelve languages, the question of whether to speed a unit's upgrade with diamonds.
/// Each protected override returns a fixed literal and takes no input, so the text is the same
/// whatever unit or cost is involved. Callers read it through the inherited getText.
/// </summary>
public class DoYouWantBoostUnitLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Do you want to boost the unit upgrading with some diamonds?";
    }

    protected override string getSpanishText()
    {
        return  "¿Quieres aumentar la unidad de actualización con algunos diamantes?";
    }

    protected override string getRussianText()
    {
        return "Хотите использовать алмазы, чтобы ускорить улучшение юнита?";
    }

    protected override string getItalianText()
    {
        return "Vuoi aumentare la forza dell'unità con alcuni diamanti?";
    }

    protected override string getChineseSimpleText()
    {
        // Simplified and traditional Chinese are separate overrides, so a wording change has to be
        // made in both.
        return "你想用一些钻石提高单位升级吗？";
    }

    protected override string getChineseTradText()
    {
        return "你想用一些鑽石提高單位升級嗎？";
    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンドを使って、部隊のアップグレードを加速させますか？";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du die Verbesserung der Einheit mit Diamanten vorantreiben?";
    }

    protected override string getFrenchText()
    {
        // French sets a space before the question mark; keep it when editing so the style matches
        // the other French prompts here.
        return "Voulez-vous accélérer l'amélioration de l'unité avec des diamants ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn tăng tốc nâng cấp lính bằng kim cương ?";
    }

    protected override string getDutchText()
    {
        return "Wil je de upgrade versnellen van deze eenheid met wat diamanten?";
    }

    protected override string getTurkishText()
    {
        return "Birlik geliştirmesini biraz elmas vererek bitirmek ister misin?";
    }
}
