/// <summary>
/// Gives the English and Vietnamese prompt that asks the user to enter the link code.
/// </summary>
public class NoteEnterCodeLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Enter the link code here :";
    }

    protected override string getVietNamText()
    {
        return "Nhập mã link ở đây :";
    }
}
