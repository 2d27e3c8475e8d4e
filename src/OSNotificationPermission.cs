/// <summary>
/// Three permission states; NotDetermined is the default value 0.
/// </summary>
public enum OSNotificationPermission
{
    NotDetermined,
    Authorized,
    Denied
}
