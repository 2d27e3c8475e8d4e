/// <summary>
/// Supplies the English and Vietnamese button label telling the user this device is the old one.
/// </summary>
public class TopButtonChoosDeviceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "This is the OLD DEVICE";
    }

    protected override string getVietNamText()
    {
        return "Đây là thiết bị cũ";
    }
}
