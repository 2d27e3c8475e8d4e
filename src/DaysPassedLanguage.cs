/// <summary>
/// Supplies one fixed caption, that days passed and the old city's revival began, in nine languages
/// by overriding the base adapter's per-language getters; every override returns a literal and the
/// class keeps no state.
/// </summary>
public class DaysPassedLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Nothing needs setting up, since each text is a constant string.
    /// </summary>
    public DaysPassedLanguage()
    {
    }
    protected override string getEnglishText()
    {
        return "Days passed and the revival of the old city has begun";
    }

    protected override string getSpanishText()
    {
        return "Los días pasaron y ha comenzado a revivir la ciudad antigua";
    }
    protected override string getRussianText()
    {
        return "Прошло время, старый город начал понемногу восстанавливаться.";
    }
    protected override string getItalianText()
    {
        return "Sono passati i giorni ed è iniziata la ripresa della città vecchia";
    }
    /// <summary>
    /// Simplified and traditional Chinese are separate overrides, each written in its own script.
    /// </summary>
    protected override string getChineseSimpleText()
    {
        return "日子一天天过去, 老城已经开始复兴";
    }
    protected override string getChineseTradText()
    {
        return "日子一天天過去，老城已經開始復興";
    }
    protected override string getJapaneseText()
    {
        return "時は流れ…古都の再建が進んだ";
    }
    protected override string getGermanText()
    {
        return "Tage vergingen und die Wiederbelebung der Altstadt hat begonnen";
    }
    protected override string getFrenchText()
    {
        return "Les jours ont passé et le réveil de la vieille ville a commencé";
    }
}
