/// <summary>
/// Addresses of the game's outside services.
/// </summary>
public class RWService
{
    public const string facebookMessengerUrl = "https://m.me/TalnoDorGame";
}
