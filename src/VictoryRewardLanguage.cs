/// <summary>
/// Holds the "Victory Reward" title. Each of its twelve BaseLanguageAdapter overrides returns one
/// fixed string for its language, with no formatting or shared values.
/// </summary>
public class VictoryRewardLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Victory Reward";
    }
    protected override string getSpanishText()
    {
        return "Recompensa de victoria";
    }
    protected override string getRussianText()
    {
        return "Награда за победу";
    }
    protected override string getItalianText()
    {
        return "Ricompensa della Vittoria";
    }
    protected override string getChineseSimpleText()
    {
        return "胜利奖";
    }
    protected override string getChineseTradText()
    {
        return "勝利獎";
    }
    protected override string getJapaneseText()
    {
        return "勝利報酬";
    }
    protected override string getGermanText()
    {
        return "Siegerbelohnung";
    }
    protected override string getFrenchText()
    {
        return "Récompense Victoire";
    }
    protected override string getVietNamText()
    {
        return "Quà chiến thắng";
    }
    protected override string getDutchText()
    {
        return "Overwinnings beloning";
    }
    protected override string getTurkishText()
    {
        return "Zafer Ödülü";
    }
}
