/// <summary>
/// Provides the label for the gunship dialog's first info line, shown next to the formatted maximum
/// mana from GunshipV2. Each override returns the fixed text for one language, and the dialog
/// reaches them through the inherited getText on a new instance.
/// </summary>
public class Left1GunShipInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Mana Máximo";
    }

    protected override string getRussianText()
    {
        return "Макс. маны";
    }

    protected override string getEnglishText()
    {
        return "Max mana";
    }

    protected override string getItalianText()
    {
        return "Mana Massimo";
    }

    protected override string getChineseSimpleText()
    {
        return "最大法力值";
    }

    protected override string getChineseTradText()
    {
        // Identical to the simplified Chinese text, character for character.
        return "最大法力值";
    }

    protected override string getJapaneseText()
    {
        return "最大マナ数";
    }

    protected override string getGermanText()
    {
        return "Max. Mana";
    }

    protected override string getFrenchText()
    {
        return "Mana max";
    }

    protected override string getVietNamText()
    {
        return "Năng lượng tối đa";
    }

    protected override string getDutchText()
    {
        return "Maximale mana";
    }

    protected override string getTurkishText()
    {
        return "Azami mana";
    }
}
