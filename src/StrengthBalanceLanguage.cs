/// <summary>
/// Holds the "Strength Balance" title. Each of its twelve BaseLanguageAdapter overrides returns one
/// fixed string, and the simplified and traditional Chinese overrides return identical text.
/// </summary>
public class StrengthBalanceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Strength Balance";
    }
    protected override string getSpanishText()
    {
        return "Balance de fuerza";
    }
    protected override string getRussianText()
    {
        return "Баланс сил";
    }
    protected override string getItalianText()
    {
        return "Bilancio di Forza";
    }
    protected override string getChineseSimpleText()
    {
        return "力量平衡";
    }
    protected override string getChineseTradText()
    {
        return "力量平衡";
    }
    protected override string getJapaneseText()
    {
        return "戦闘力バランス";
    }
    protected override string getGermanText()
    {
        return "Ausgewogenheit der Stärke";
    }
    protected override string getFrenchText()
    {
        return "Équilibre de force";
    }
    protected override string getVietNamText()
    {
        return "Độ cân bằng sức mạnh";
    }
    protected override string getDutchText()
    {
        return "Kracht balans";
    }
    protected override string getTurkishText()
    {
        return "Güç Dengesi";
    }
}
