/// <summary>
/// Supplies the short English and Vietnamese heading shown for an invalid link code.
/// </summary>
public class NoteCodeInvalidLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Invalid link code";
    }

    protected override string getVietNamText()
    {
        return "Mã link không hợp lệ";
    }
}
