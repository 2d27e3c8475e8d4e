/// <summary>
/// Provides the question, in twelve languages, of whether to finish a spell's upgrade at once with
/// diamonds. Each override returns one constant literal, and none takes the spell or the price. Any
/// spell-specific detail or diamond figure must therefore come from the dialog that shows this text
/// through the inherited getText.
/// </summary>
public class DoYouWantInstanstSpellLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Do you want to upgrade instantly this spell with some diamonds?";
    }

    protected override string getSpanishText()
    {
        return  "¿Desea actualizar inmediatamente este hechizo con algunos diamantes?";
    }

    protected override string getRussianText()
    {
        return "Хотите использовать алмазы, чтобы мгновенно улучшить это заклинание?";
    }

    protected override string getItalianText()
    {
        return "Vuoi aggiornare istantaneamente questo incantesimo con dei diamanti?";
    }

    protected override string getChineseSimpleText()
    {
        return "你想用一些钻石立即升级这个咒语吗？";
    }

    protected override string getChineseTradText()
    {
        return "你想用一些鑽石立即升級這個咒語嗎？";
    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンドを使って、一瞬でこの呪文をアップグレードしますか？";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du diesen Zauber mit Diamanten sofort verbessern?";
    }

    protected override string getFrenchText()
    {
        return "Voulez-vous améliorer instantanément ce sort avec des diamants ?";
    }

    protected override string getVietNamText()
    {
        // The Vietnamese literal ends with a space after the question mark, which is returned as
        // part of the text.
        return "Bạn có muốn nâng cấp xong ngay phép thuật bằng kim cương ? ";
    }

    protected override string getDutchText()
    {
        return "Wil je deze spreuk onmiddelijk upgraden met diamanten?";
    }

    protected override string getTurkishText()
    {
        // Turkish keeps a space before the question mark, as the other instant prompts here do.
        return "Bu büyüyü biraz elmas vererek anında geliştirmek ister misin ?";
    }
}
