/// <summary>
/// Supplies the English and Vietnamese warning shown with a link code: never share it, it is for
/// personal use, and the link will be permanent.
/// </summary>
public class WarningShowCodeLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "WARNING: Never give out this code to anyone else! It is for personal use only. Note that the link will be permanent.";
    }

    protected override string getVietNamText()
    {
        return "CẢNH BÁO: Không bao giờ đưa ra mã này cho bất cứ ai khác! Nó chỉ dùng cho cá nhân. Lưu ý rằng link sẽ là vĩnh viễn.";
    }
}
