/// <summary>
/// Supplies a short English and Vietnamese heading saying the account is already linked.
/// </summary>
public class NoteAccountExsitedLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Already linked";
    }

    protected override string getVietNamText()
    {
        return "Đã Link";
    }
}
