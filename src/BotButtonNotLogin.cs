/// <summary>
/// Returns sign-in button text in English and Vietnamese for a user who is not signed in.
/// </summary>
public class BotButtonNotLogin : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Sign in";
    }

    protected override string getVietNamText()
    {
        return "Đăng Nhập";
    }
}
