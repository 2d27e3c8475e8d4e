/// <summary>
/// Builds the not-signed-in heading in English or Vietnamese, with string.Format putting "Google
/// Play" at {0}.
/// </summary>
public class NoteNotLogin : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return string.Format("Not signed in to {0}", "Google Play");
    }

    protected override string getVietNamText()
    {
        return string.Format("Không đăng nhập vào {0}", "Google Play");
    }
}
