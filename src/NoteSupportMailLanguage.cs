/// <summary>
/// Localized note asking the player to mail a report to support, with English and Vietnamese
/// overrides. Other languages fall back to BaseLanguageAdapter.
/// </summary>
public class NoteSupportMailLanguage : BaseLanguageAdapter
{
    public NoteSupportMailLanguage()
    {
    }

    protected override string getEnglishText()
    {
        return "Please send the report to support@gamestudio.example for checking and possible resolution of the problem!";
    }

    protected override string getVietNamText()
    {
        return "Vui lòng gửi báo cáo tới support@gamestudio.example để kiểm tra và giải quyết các vấn đề xảy ra!";
    }
}
