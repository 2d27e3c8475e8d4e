/*
 * Asks the server for one clan's member list and hands the parsed list to a callback. The
 * constructor starts the request at once. The response handler ignores replies for other commands
 * or other clans. A matching reply unsubscribes the handler before it builds ClanMember objects
 * from the "arr" array.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using UnityEngine;


public class GetMemberClanTask
{
    OnGetMember _callback;
    string _clanTag;
    public GetMemberClanTask(string clanTag, OnGetMember callback)
    {
        _callback = callback;
        _clanTag = clanTag;
        startGet();
    }

    public void startGet()
    {
        // Subscribing before sending the request means a reply that comes back quickly is still
        // caught.
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        GlobalService.clanMember(_clanTag);
    }

    public void cancel()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    private void OnExtensionResponse(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject value = (ISFSObject)e.Params["params"];
        // Nonmatching responses leave the listener attached, so the task keeps waiting until its
        // own clan tag arrives or cancel is called.
        if ("clan_get_members".Equals(cmd) && value.GetUtfString("ts").Equals(_clanTag))
        {
            // Detaching first makes the callback fire at most once per task.
            cancel();
            List<ClanMember> members = new List<ClanMember>();
            var clanArray = value.GetSFSArray("arr");
            for (int i = 0; i < clanArray.Count; i++)
            {
                ClanMember member = new ClanMember(clanArray.GetSFSObject(i));                
                members.Add(member);
            }
            _callback.OnReceiveMember(members);
        }
    }
}
