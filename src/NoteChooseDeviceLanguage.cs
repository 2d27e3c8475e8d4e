/// <summary>
/// Supplies the English and Vietnamese prompt inviting the user to tap one option to start.
/// </summary>
public class NoteChooseDeviceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "To start, tap one:";
    }

    protected override string getVietNamText()
    {
        return "Để bắt đầu, nhấn tại đây:";
    }
}
