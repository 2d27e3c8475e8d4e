/// <summary>
/// Tells the user, in English or Vietnamese, what to do with this screen and which button to press
/// on the other device to continue linking.
/// </summary>
public class DescShowCodeLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Now, leave this screen open. On the other device, go to the linkking screen and tap the \"This i the NEW device\" button.";
    }

    protected override string getVietNamText()
    {
        return "Bây giờ, rời màn hình đang mở. Trên thiết bị khác, đi tới màn hình liên kết và nhấn vào nút \"Thiết bị này và thiết bị mới\"";
    }
}
