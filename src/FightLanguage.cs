/// <summary>
/// Supplies the word for the fight action in twelve languages by overriding BaseLanguageAdapter's
/// protected per-language getters, each returning a fixed literal. Callers such as
/// FightLanguageBinder read the result through the inherited getText, so choosing among these
/// overrides happens in the base class, not here. Supporting another language means overriding the
/// matching base getter here.
/// </summary>
public class FightLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Fight";
    }

    protected override string getSpanishText()
    {
        return "Pelear";
    }

    protected override string getRussianText()
    {
        return "Сражение";
    }

    protected override string getItalianText()
    {
        return "Combattimento";
    }

    protected override string getChineseSimpleText()
    {
        return "斗争";
    }

    protected override string getChineseTradText()
    {
        return "鬥爭";
    }

    protected override string getJapaneseText()
    {
        return "戦闘";
    }

    protected override string getGermanText()
    {
        return "Kampf";
    }

    protected override string getFrenchText()
    {
        return "Combat";
    }

    protected override string getVietNamText()
    {
        return "Chiến đấu";
    }

    protected override string getDutchText()
    {
        return "Vecht";
    }

    protected override string getTurkishText()
    {
        return "Savaş";
    }
}
