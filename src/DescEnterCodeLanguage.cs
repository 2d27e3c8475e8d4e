/// <summary>
/// Gives a parenthesised English or Vietnamese hint on getting a link code from the old device,
/// with the quoted button name written as escaped quotes.
/// </summary>
public class DescEnterCodeLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "(To get a link code : on the old device. go to the link screen and tap the \"This is the old device\" button.)";
    }

    protected override string getVietNamText()
    {
        return "(Để có được một mã link: trên thiết bị cũ. đi tới màn hình link và nhấn vào nút \"Đây là thiết bị cũ\" )";
    }
}
