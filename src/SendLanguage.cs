/// <summary>
/// Returns the send button text, overriding only English and Vietnamese.
/// </summary>
public class SendLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Send";
    }

    protected override string getVietNamText()
    {
        return "Gửi";
    }
}
