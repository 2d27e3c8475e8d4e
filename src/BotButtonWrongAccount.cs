/// <summary>
/// Returns the same English and Vietnamese sign-in text as BotButtonNotLogin, but as a separate
/// adapter.
/// </summary>
public class BotButtonWrongAccount : BaseLanguageAdapter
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
