/*
 * Confirms joining a clan. The parameterless constructor creates onUserConfirmJoinClanEvent, so OK
 * only invokes it. Otherwise OK sends the join request when request is negative or at most the
 * player's VP, and marks the player as JoiningClan first.
 */
using UnityEngine.Events;

public class ConFirmJoinClanDialogAdapter : BaseTwoButtonDialogAdapter
{
	private int request;

	private string clanTag;

	public UnityEvent onUserConfirmJoinClanEvent;
	public ConFirmJoinClanDialogAdapter() { onUserConfirmJoinClanEvent = new UnityEvent(); }

	public ConFirmJoinClanDialogAdapter(string clanTag, int request)
	{
		this.request = request;
		this.clanTag = clanTag;
	}

	public override string getTitle()
	{
		return new JoinClanLanguage().getText();
	}

	public override string getNote()
	{
		return new NoteJoinClanLanguage().getText();
	}

	public override string getCancelButton()
	{
		return new CancelLanguage().getText();
	}

	public override string getOkButton()
	{
		return new JoinLanguage().getText();
	}

	public override void onOkButton()
	{
		if (onUserConfirmJoinClanEvent != null) { onUserConfirmJoinClanEvent.Invoke(); return; }
		// A negative request skips the VP check. For request 500 and 300 VP, neither branch runs
		// and nothing is sent.
		if (request < 0)
		{
			ClanManager.instance.currentPlayerState = ClanPlayerState.JoiningClan;

			GlobalService.clanJoin(clanTag);
		}else if (request <= UserController.getUserVP(SmartFoxConnection.getMe()))
		{
			ClanManager.instance.currentPlayerState = ClanPlayerState.JoiningClan;

			GlobalService.clanJoin(clanTag);
		}
	}
	public override void onCancelButton()
	{ }
}
