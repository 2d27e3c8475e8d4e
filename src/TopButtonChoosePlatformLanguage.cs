/// <summary>
/// Builds English or Vietnamese button text for linking to an Android device, with string.Format
/// putting "Android" at {0}.
/// </summary>
public class TopButtonChoosePlatformLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return string.Format("I want to link to an {0} device", "Android");
    }

    protected override string getVietNamText()
    {
        return string.Format("Tôi muốn link {0} thiết bị", "Android");
    }
}
