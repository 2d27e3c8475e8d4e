/// <summary>
/// Holds only an English note, with its &amp;capital; token kept as written.
/// </summary>
public class NoteWinCapitalWinCampaignLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Win &capital;      Capital, win Campaign";
    }

}
