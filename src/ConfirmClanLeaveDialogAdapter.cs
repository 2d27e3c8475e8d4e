/*
 * Confirms leaving the clan. OK either invokes onConfirmLeaveClanEvent or asks ClanManager to
 * remove the player identified by SmartFoxConnection.playerTag.
 */
using UnityEngine.Events;

public class ConfirmClanLeaveDialogAdapter : BaseTwoButtonDialogAdapter
{
	private UnityEvent _onConfirmLeaveClanEvent;
	/// <summary>
	/// Creates the event on first read. OK checks the backing field, so it takes the event path
	/// only after some caller has read this property, for example to add a listener.
	/// </summary>
	public UnityEvent onConfirmLeaveClanEvent { get { return _onConfirmLeaveClanEvent ?? (_onConfirmLeaveClanEvent = new UnityEvent()); } }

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
		if (_onConfirmLeaveClanEvent != null) { _onConfirmLeaveClanEvent.Invoke(); return; }
		ClanManager.instance.clanLeave(SmartFoxConnection.playerTag);
	}

	public override void onCancelButton()
	{ }
}
