/// <summary>
/// Returns a constant question, in each of twelve languages, asking whether to upgrade a unit
/// instantly with diamonds. No override reads state or arguments, so the same text appears for
/// every unit and price. In the adapters shown here, the price is the button label from
/// getButtonText.
/// </summary>
public class DoYouWantInstantUnitLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Do you want to upgrade instantly this unit with some diamonds?";
    }

    protected override string getSpanishText()
    {
        return  "¿Desea actualizar inmediatamente a esta unidad con algunos diamantes?";
    }

    protected override string getRussianText()
    {
        return "Хотите использовать алмазы, чтобы мгновенно улучшить этот юнит?";
    }

    protected override string getItalianText()
    {
        return "Vuoi aggiornare istantaneamente questa unità con alcuni diamanti?";
    }

    protected override string getChineseSimpleText()
    {
        // Simplified and traditional Chinese are separate overrides and must be edited together.
        return "你想用一些钻石立即升级这个单位吗？";

    }

    protected override string getChineseTradText()
    {
        return "你想用一些鑽石立即升級這個單位嗎？";

    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンドを使って、一瞬でこの部隊をアップグレードしますか？";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du Diamanten verwenden, um diese Einheit sofort zu verbessern?;";
    }

    protected override string getFrenchText()
    {
        return "Voulez-vous améliorer instantanément cette unité avec des diamants ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn nâng cấp xong ngay lính bằng kim cương ?";
    }

    protected override string getDutchText()
    {
        return "Wil je deze eenheid onmiddelijk upgraden met wat diamanten?";
    }

    protected override string getTurkishText()
    {
        // Turkish keeps a space before the question mark.
        return "Bu birliği biraz elmas vererek anında geliştirmek ister misin ?";
    }



}
