/// <summary>
/// Builds English or Vietnamese advice on syncing progress across several Android devices through a
/// Google account. string.Format fills {0} with "Android" and both {1} placeholders with "Google",
/// so the English text reads "multiple Android devices" and names "your Google account" twice.
/// </summary>
public class DescSamePlatform : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return string.Format("To play on multiple {0} devices, please make sure you have signed in to your {1} account in the game's settings.\n\nThe, sign in with your {1} account also on the other device. Your progress will be automatically synchronized.", "Android", "Google");
    }

    protected override string getVietNamText()
    {
        return string.Format("Để chơi trên nhiều thiết bị {0}, hãy đảm bảo bạn đã đăng nhập vào tài khoản {1} của mình trong cài đặt của trò chơi. \n\n Đăng nhập bằng tài khoản {1} của bạn cũng trên thiết bị khác. Tiến bộ của bạn sẽ được đồng bộ hóa tự động.", "Android", "Google");
    }
}
