/// <summary>
/// Supplies the English label "Campaign Points" by overriding the base adapter's English text.
/// </summary>
public class CampaignPointLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Campaign Points";
    }
}
