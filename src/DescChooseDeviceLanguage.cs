/// <summary>
/// Gives the English and Vietnamese introduction to device linking, offering to play on two devices
/// or to move the account to a new device.
/// </summary>
public class DescChooseDeviceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "If you want to play on two devices or would like to transfer your account to a new device, you can do it here.";
    }

    protected override string getVietNamText()
    {
        return "Nếu bạn muốn chơi trên 2 thiết bị ,bạn muốn chuyển sang thiết bị mới , bạn có thể làm điều đó tại đây.";
    }
}
