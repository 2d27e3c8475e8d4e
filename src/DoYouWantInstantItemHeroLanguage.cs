/// <summary>
/// Holds the twelve translations of a question about instantly upgrading a hero item building with
/// diamonds. Every override returns a single fixed string. Since the overrides are protected,
/// readers get the text through the inherited getText, which the adapters here call on a new
/// instance each time.
/// </summary>
public class DoYouWantInstantItemHeroLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Do you want to upgrade instantly hero item building with some diamonds?";
    }

    protected override string getSpanishText()
    {
        return  "¿Desea actualizar inmediatamente artículo héroe con algunos diamantes?";
    }

    protected override string getRussianText()
    {
        return "Хотите использовать алмазы, чтобы мгновенно улучшить героя предмет здание?";
    }

    protected override string getItalianText()
    {
        return "Vuoi aggiornare istantaneamente la costruzione dell'oggetto di questo eroe con dei diamanti?";
    }

    protected override string getChineseSimpleText()
    {
        // Simplified and traditional Chinese are kept as two overrides with matching sentences in
        // each script, so edits must touch both.
        return "你想用一些钻石立即升级英雄物品建设吗？";

    }

    protected override string getChineseTradText()
    {
        return "你想用一些鑽石立即升級英雄物品建設嗎？";

    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンドを使って、一瞬でこのヒーローアイテムをアップグレードしますか？";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du Diamanten verwenden, um diese Heldenausrüstung sofort zu verbessern?";
    }

    protected override string getFrenchText()
    {
        // French keeps a space before the question mark.
        return "Voulez-vous améliorer instantanément cet objet de héros avec des diamants ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn nâng cấp xong ngay trang bị hero bằng kim cương ?";
    }

    protected override string getDutchText()
    {
        return "Wil je dit helden item onmiddelijk upgraden met diamanten?";
    }

    protected override string getTurkishText()
    {
        return "Kahraman eşyası binasını biraz elmas vererek anında bitirmek ister misin ?";
    }




}
