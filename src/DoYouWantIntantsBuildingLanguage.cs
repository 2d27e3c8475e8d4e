/// <summary>
/// Supplies the per-language question of whether to upgrade a building instantly with diamonds, one
/// constant string per protected override of BaseLanguageAdapter. Nothing here takes the building
/// or cost as input, so the text is identical for every building. Callers obtain it through the
/// inherited getText.
/// </summary>
public class DoYouWantIntantsBuildingLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Do you want to upgrade instantly this building with some diamonds?";
    }

    protected override string getSpanishText()
    {
        return  "¿Desea actualizar inmediatamente este edificio con algunos diamantes?";
    }

    protected override string getRussianText()
    {
        return "Хотите использовать алмазы, чтобы мгновенно улучшить это здание?";
    }

    protected override string getItalianText()
    {
        return "Vuoi aggiornare istantaneamente questo edificio con alcuni diamanti?";
    }

    protected override string getChineseSimpleText()
    {
        // Simplified and traditional Chinese are separate overrides, and each must be edited on
        // its own when the wording changes.
        return "你想用一些钻石立即升级这座建筑吗？";
    }

    protected override string getChineseTradText()
    {
        return "你想用一些钻石立即升级这座建筑吗？";

    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンドを使って、一瞬でこの建物をアップグレードしますか？";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du Diamanten verwenden, um dieses Gebäude sofort zu verbessern?";
    }

    protected override string getFrenchText()
    {
        // French keeps a space before the question mark.
        return "Voulez-vous améliorer instantanément ce batîment avec des diamants ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn nâng cấp xong ngay nhà này bằng kim cương ?";
    }

    protected override string getDutchText()
    {
        return "Wil je dit gebouw onmiddelijk upgraden met wat diamanten?";
    }

    protected override string getTurkishText()
    {
        return "Bu binayı biraz elmas vererek anında geliştirmek ister misin ?";
    }



}
