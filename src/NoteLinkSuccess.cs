/// <summary>
/// Returns the English and Vietnamese heading announcing that linking succeeded.
/// </summary>
public class NoteLinkSuccess : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Link successful!";
    }

    protected override string getVietNamText()
    {
        return "Link thành công!";
    }
}
