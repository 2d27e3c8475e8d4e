/// <summary>
/// Returns the same acknowledgement text, "Okay", for both English and Vietnamese.
/// </summary>
public class BotButtonLinkSuccess : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Okay";
    }

    protected override string getVietNamText()
    {
        return "Okay";
    }
}
