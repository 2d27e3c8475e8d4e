/// <summary>
/// Supplies the English and Vietnamese instruction to enter the displayed code on the new device.
/// </summary>
public class NoteShowCodeLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Enter this code in your new device:";
    }

    protected override string getVietNamText()
    {
        return "Nhập mã này vào thiết bị mới của bạn";
    }
}
