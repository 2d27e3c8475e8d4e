/// <summary>
/// Supplies the English and Vietnamese heading that announces a valid code; only the English text
/// ends with a colon.
/// </summary>
public class CodeValidShowCodeLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Code valid:";
    }

    protected override string getVietNamText()
    {
        return "Mã hợp lệ";
    }
}
