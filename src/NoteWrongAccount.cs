/// <summary>
/// Supplies the English and Vietnamese heading shown when the wrong account is signed in.
/// </summary>
public class NoteWrongAccount : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Wrong account logged in";
    }

    protected override string getVietNamText()
    {
        return "Đăng nhập thất bại";
    }
}
