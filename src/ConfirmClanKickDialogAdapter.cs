/*
 * Confirms kicking a clan member. The parameterless constructor creates onKickAction, so OK only
 * invokes it. The two-argument constructor leaves it null, so OK hides the given GameObject and
 * starts a ClanKickMemberTask for that member. Cancel does nothing beyond the dialog closing.
 */
using UnityEngine;
using UnityEngine.Events;

public class ConfirmClanKickDialogAdapter : BaseTwoButtonDialogAdapter
{
	private GameObject go;

	private ClanMember memberKicked;

	public UnityEvent onKickAction;
	public ConfirmClanKickDialogAdapter() { onKickAction = new UnityEvent(); }

	public ConfirmClanKickDialogAdapter(ClanMember memberKicked, GameObject go)
	{
		this.go = go;
		this.memberKicked = memberKicked;
	}

	public override string getTitle()
	{
		return new KickMemberLAnguage().getText();
	}

	public override string getNote()
	{
		return new NoteClanKickLanguage().getText();
	}

	public override string getCancelButton()
	{
		return new CancelLanguage().getText();
	}

	public override string getOkButton()
	{
		return new KickButtonLanguage().getText();
	}

	public override void onOkButton()
	{
		if (onKickAction != null) { onKickAction.Invoke(); return; }
		go.SetActive(false);

		new ClanKickMemberTask(memberKicked);
	}

	public override void onCancelButton()
	{ }
}
