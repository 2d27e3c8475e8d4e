/// <summary>
/// Builds the English or Vietnamese heading about syncing with an account, with string.Format
/// putting "Google" at {0}.
/// </summary>
public class NoteSamePlatform : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return string.Format("Sync with a {0} account", "Google");
    }

    protected override string getVietNamText()
    {
        return string.Format("Đồng bộ hóa với tài khoản {0}", "Google");
    }
}
