/// <summary>
/// Holds the twelve language variants of a question asking whether to speed up an upgrade with
/// diamonds. Each protected override returns one constant literal, with no formatting or state.
/// Outside code does not call these overrides directly; it goes through the inherited getText, as
/// the dialog adapters in this document do.
/// </summary>
public class DoYouWantBoostTheUpgradeLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        // The text has no placeholder, so any diamond amount has to be shown elsewhere in the
        // dialog.
        return "Do you want to boost the upgrading with some diamonds?";
    }

    protected override string getSpanishText()
    {
        return  "¿Quieres aumentar la actualización con algunos diamantes?";
    }

    protected override string getRussianText()
    {
        return "Хотите использовать алмазы, чтобы ускорить улучшение?";
    }

    protected override string getItalianText()
    {
        return "Vuoi velocizzare l'aggiornamento dei diamanti?";
    }

    protected override string getChineseSimpleText()
    {
        return "你想提升一些钻石的升级吗？";
    }

    protected override string getChineseTradText()
    {
        return "你想提升一些鑽石的升級嗎？";
    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンを使って、アップグレードを加速させますか？";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du die Verbesserung mit Diamanten vorantreiben?";
    }

    protected override string getFrenchText()
    {
        // French keeps a space before the question mark.
        return "Voulez-vous accélérer l'amélioration avec des diamants ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn tăng tốc nâng cấp bằng kim cương ?";
    }

    protected override string getDutchText()
    {
        return "Wil je het upgraden versnellen met wat diamanten?";
    }

    protected override string getTurkishText()
    {
        return "Geliştirmeyi biraz elmas vererek bitirmek ister misin?";
    }

  


}
