/// <summary>
/// Explains in English and Vietnamese that the current village is already linked and that linking
/// can be done only once.
/// </summary>
public class DescAccountExsitedLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "The current village has already been linked. The linking can be done only once";
    }

    protected override string getVietNamText()
    {
        return "Lâu đài hiện tại đã được link. Việc liên kết chỉ có thể sử dụng 1 lần ";
    }
}
