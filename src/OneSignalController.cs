/// <summary>
/// Push notification registration. playerId is this device's OneSignal id, null until the SDK has
/// reported one.
/// </summary>
public class OneSignalController {
	public static readonly OneSignalController Instance = new OneSignalController();

	public static string playerId { get; set; }

	/// <summary>
	/// Tags the device with the logged-in player so pushes can target them.
	/// </summary>
	public void sendUserInfo() {
		OneSignal.SendTag("player_tag", SmartFoxConnection.playerTag);
	}
}
