/*
 * Sets one member's clan role on the server and waits for the confirmation. The constructor
 * registers for extension responses and connection loss, then sends the request with the target
 * role. On the clanPromote reply it tells MyClanInfo to notify its rows, drops its listeners and
 * then runs the optional action. That order lets a caller chain a second request after the first
 * is confirmed. A lost connection unregisters without running the action.
 */
using System;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using UnityEngine.Events;

public class ClanPromoteMemberTask
{
	private SmartFox sfs;
	ClanMember memberPromoted;
	int newRole;
	UnityAction action;

	public ClanPromoteMemberTask(ClanMember memberPromoted, int newRole, UnityAction action)
	{
		this.memberPromoted = memberPromoted;
		this.newRole = newRole;
		this.action = action;
		setConnection();
		promoteMember();
	}

	void setConnection()
	{
		sfs = SmartFoxConnection.getConnection();
		sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
		sfs.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
	}

	void promoteMember()
	{
		GlobalService.getClanPromoteMember(memberPromoted, newRole);
	}

	void onExtensionResponse(BaseEvent evt)
	{
		string cmd = (string)evt.Params["cmd"];
		ISFSObject param = (ISFSObject)evt.Params["params"];
		if (param == null)
		{
			param = SFSObject.NewInstance();
		}

		// Any clanPromote reply is taken as this task's reply, whichever member it concerns.
		if (cmd.Equals("clanPromote"))
		{
            MyClanInfo.instance.notifyMemberItemCallback();
            removeListener();
			
			if (action != null)
			{
				action();
			}
        }
	}

	void OnConnectionLost(BaseEvent evt)
	{
		removeListener();
	}

	void removeListener()
	{
		if (sfs != null)
		{
			sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
			sfs.RemoveEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
		}
	}
}
