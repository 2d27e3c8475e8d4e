/// <summary>
/// Clan chat line telling members who has just started the Clan War.
/// </summary>
public class HaveJustStartedClanWarNotificationAdapter : BaseNotificationAdapter
{
	private string nickname;

	// The only caller passes true; no other wording is known.
	public HaveJustStartedClanWarNotificationAdapter(string nickname, bool isStarted)
	{
		this.nickname = nickname;
	}

	protected override string getEnglishText()
	{
		return string.Format("{0} has just started the Clan War!", nickname);
	}
}
