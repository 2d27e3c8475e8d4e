using UnityEngine.Events;

/// <summary>
/// Confirms that the local player leaves their clan, using the player tag from the connection.
/// </summary>
public class ConfirmClanLeaveDialogAdapter : BaseTwoButtonDialogAdapter
{

	public override string getTitle()
	{
		return new LeaveClanLanguage().getText();
	}

	public override string getNote()
	{
		return new NoteLeaveClanLanguage().getText();
	}

	public override string getCancelButton()
	{
		return new CancelLanguage().getText();
	}

	public override string getOkButton()
	{
		return new LeaveButtonLanguage().getText();
	}

	public override void onOkButton()
	{
		ClanManager.instance.clanLeave(SmartFoxConnection.playerTag);
	}

	public override void onCancelButton()
	{ }
}
