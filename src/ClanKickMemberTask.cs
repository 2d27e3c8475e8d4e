/*
 * Removes a member from the current clan and then refreshes the clan views. The constructor
 * subscribes to extension responses and to connection loss, then sends clanLeave with the member's
 * tag, so the work starts as soon as the object is created. On the clanLeave reply it drops its
 * listeners, posts a kick notice to clan chat naming the member and the local user, and
 * re-requests the member list and clan info for the current clan tag.
 */
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Util;
using UnityEngine;
using UnityEngine.Events;

public class ClanKickMemberTask
{
	private SmartFox sfs;
	private ClanMember memberKicked;

	public ClanKickMemberTask(ClanMember memberKicked)
	{
		this.memberKicked = memberKicked;
		setConnection();
		KickMember();
	}

	void setConnection()
	{
		sfs = SmartFoxConnection.getConnection();
		sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
		sfs.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
	}

    void KickMember()
	{	
        GlobalService.clanLeave(memberKicked.memberTag);
    }

	void onExtensionResponse(BaseEvent evt)
	{
		string cmd = (string)evt.Params["cmd"];
		ISFSObject param = (ISFSObject)evt.Params["params"];
		if (param == null)
		{
			param = SFSObject.NewInstance();
		}

		// Any clanLeave response counts as this kick's reply. Other commands are ignored and leave
		// both listeners registered.
		if (cmd.Equals("clanLeave"))
		{
			removeListener();

			GlobalService.sendClanChat(new ClanKickedNotificationAdapter(this.memberKicked.memberName, UserController.getUserNickname(SmartFoxConnection.getMe())).getText());
           
            GlobalService.clanMember(ClanManager.instance.getClanTag());

			ClanManager.instance.getClanInfo(ClanManager.instance.getClanTag());
			 
		}
	}

	void OnConnectionLost(BaseEvent evt)
	{
		// A lost connection only unregisters; no chat notice or refresh follows.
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
