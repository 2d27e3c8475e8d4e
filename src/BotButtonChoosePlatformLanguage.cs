/// <summary>
/// Gives the English and Vietnamese button text for choosing to link with another device.
/// </summary>
public class BotButtonChoosePlatformLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "I want to link to an another device";
    }

    protected override string getVietNamText()
    {
        return "Tôi muốn link đến 1 thiết bị khác ";
    }
}
