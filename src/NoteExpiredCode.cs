/// <summary>
/// Supplies the short English and Vietnamese heading shown for an expired link code.
/// </summary>
public class NoteExpiredCode : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Link code expired";
    }

    protected override string getVietNamText()
    {
        return "Mã link hết hạn";
    }
}
