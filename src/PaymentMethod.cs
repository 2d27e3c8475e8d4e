/// <summary>
/// How a purchase is paid: an app store in-app purchase, diamonds, or unknown.
/// </summary>
public enum PaymentMethod
{
    IOS_INAPP,
    GOOGLE_INAPP,
    DIAMOND,
    UNKNOW
}
