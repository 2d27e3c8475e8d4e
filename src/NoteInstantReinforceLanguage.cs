/// <summary>
/// Gives, in twelve languages, the question offering to reinforce all warships with the listed
/// troops for diamonds. Each override returns a fixed literal. The text refers to troops that
/// follow it, so the dialog using it must show that troop list itself, and no variant contains a
/// price.
/// </summary>
public class NoteInstantReinforceLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Reinforce all warships with the following troops for some diamonds?";
    }

    /// <summary>
    /// As in the other reinforce texts, Vietnamese and Dutch are declared straight after English;
    /// the order of overrides does not matter.
    /// </summary>
    protected override string getVietNamText()
    {
        return "Tuyển mộ lính của tất cả tàu chiến bằng kim cương ?";
    }

    protected override string getDutchText()
    {
        return "Versterk alle oorlogsschepen met de volgende troepen voor sommige diamanten?";
    }

    protected override string getSpanishText()
    {
        return "¿Reforzar todos los buques de guerra con las tropas siguientes algunos diamantes?";
    }

    protected override string getRussianText()
    {
        return "Укрепление всех кораблей с следующих войсками для некоторых алмазов?";
    }

    protected override string getItalianText()
    {
        return "Rafforzare tutte le navi da guerra con le seguenti truppe per alcuni diamanti?";
    }

    protected override string getChineseSimpleText()
    {
        return "为一些钻石加强所有军舰与以下军队？";
    }

    protected override string getChineseTradText()
    {
        return "為一些鑽石加強所有軍艦與以下軍隊？";
    }

    protected override string getJapaneseText()
    {
        return "いくつかのダイヤモンドの次の軍のすべての軍艦を強化?";
    }

    protected override string getGermanText()
    {
        return "Stärken alle Kriegsschiffe der folgenden Truppen für einige Diamanten zu?";
    }

    protected override string getFrenchText()
    {
        return "Renforcer tous les navires de guerre avec les troupes suivantes pour certains diamants ?";
    }

    protected override string getTurkishText()
    {
        // Turkish keeps a space before the question mark.
        return "Biraz elmas vererek savaş gemilerinin hepsini takviye etmek ister misin ?";
    }
}
