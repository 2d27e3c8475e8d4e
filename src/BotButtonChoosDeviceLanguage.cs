/// <summary>
/// Supplies the English and Vietnamese button label telling the user this device is the new one.
/// </summary>
public class BotButtonChoosDeviceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "This is the NEW DEVICE";
    }

    protected override string getVietNamText()
    {
        return "Đây Là thiết bị mới ";
    }
}
