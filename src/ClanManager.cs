using System.Collections.Generic;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// The local player's clan: the clan room (named after the clan tag) and its variables, the member
/// list, join/leave callbacks, and the logo and text lookups shared by the clan screens.
/// </summary>
public class ClanManager
{
    private static ClanManager _instance;

    /// <summary>
    /// Listeners follow the current connection: a reconnect makes a new client, so they are added
    /// again on the next access.
    /// </summary>
    public static ClanManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ClanManager();
            }
            _instance.listen();
            return _instance;
        }
    }

    public static ClanManager getIns()
    {
        return instance;
    }

    public ClanPlayerState currentPlayerState;

    public List<ClanMember> listMembers = new List<ClanMember>();

    private SmartFox sfs;

    private List<UserClanCallback> userClanCallbacks = new List<UserClanCallback>();

    private class UserClanCallback
    {
        public OnUserClanCallback callback;
        public string playerTag;
        public bool onJoin, onLeave;
    }

    private void listen()
    {
        SmartFox connection = SmartFoxConnection.getConnection();
        if (connection == null || connection == sfs)
        {
            return;
        }
        sfs = connection;
        listMembers.Clear();
        sfs.AddEventListener(SFSEvent.ROOM_JOIN, onRoomJoin);
        sfs.AddEventListener(SFSEvent.USER_EXIT_ROOM, onUserExitRoom);
        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
    }

    public Room clanRoom
    {
        get { return haveClanTag() ? SmartFoxConnection.getConnection().GetRoomByName(getClanTag()) : null; }
    }

    private ClanRoomVariableController roomVariables
    {
        get { return ClanRoomVariableController.get(clanRoom); }
    }

    public string getClanTag()
    {
        return SmartFoxConnection.clanTag;
    }

    public bool haveClanTag()
    {
        return !string.IsNullOrEmpty(getClanTag());
    }

    public string getClanName() { return roomVariables.clanName; }

    public string getClanDesc() { return roomVariables.description; }

    public int getClanLogo() { return roomVariables.logoId; }

    public int getClanType() { return roomVariables.type; }

    public int getClanEntry() { return roomVariables.entryType; }

    public int getClanQuota() { return roomVariables.quota; }

    public int getClanScroll() { return roomVariables.scroll; }

    /// <summary>
    /// The clan's strength against a campaign's power: the summed levels of its members.
    /// </summary>
    public int getPowerClan()
    {
        int power = 0;
        foreach (ClanMember member in listMembers)
        {
            power += member.memberLevel;
        }
        return power;
    }

    /// <summary>
    /// Asks the server for the clan's details again.
    /// </summary>
    public void getClanInfo(string clanTag)
    {
        new ClanMessages.GetClanInfoMessage(clanTag, clanTag).exe();
    }

    public ISFSObject getLandData(string landId)
    {
        return RoomVariableUtils.getSFSObject(clanRoom, landId, null);
    }

    public void clanLeave(string playerTag)
    {
        GlobalService.clanLeave(playerTag);
    }

    /// <summary>
    /// A leader may be demoted by others once away for the "Clan Leader Kick Interval".
    /// </summary>
    public bool canKickLeader(long lastLoginTime)
    {
        return SmartFoxConnection.serverTime - lastLoginTime >= BattleConstant.getLong("Clan Leader Kick Interval");
    }

    /// <summary>
    /// The successor of a demoted leader: the highest role left, then the most XP.
    /// </summary>
    public ClanMember getNewLeaderInClan(ClanMember oldLeader)
    {
        ClanMember newLeader = null;
        foreach (ClanMember member in listMembers)
        {
            if (member.memberTag == oldLeader.memberTag)
            {
                continue;
            }
            if (newLeader == null || member.memberRole > newLeader.memberRole || (member.memberRole == newLeader.memberRole && member.memberXP > newLeader.memberXP))
            {
                newLeader = member;
            }
        }
        return newLeader;
    }

    /// <summary>
    /// The callback hears the joins and/or leaves of the given player's clan room.
    /// </summary>
    public void addUserClanCallback(OnUserClanCallback callback, string playerTag, bool onJoin, bool onLeave)
    {
        removeUserClanCallback(callback);
        userClanCallbacks.Add(new UserClanCallback { callback = callback, playerTag = playerTag, onJoin = onJoin, onLeave = onLeave });
    }

    public void removeUserClanCallback(OnUserClanCallback callback)
    {
        userClanCallbacks.RemoveAll(c => c.callback == callback);
    }

    private void onRoomJoin(BaseEvent e)
    {
        Room room = (Room)e.Params["room"];
        if (!"clan".Equals(room.GroupId))
        {
            return;
        }
        currentPlayerState = ClanPlayerState.JoinedClan;
        GlobalService.clanMember(room.Name);
        foreach (UserClanCallback c in userClanCallbacks.ToArray())
        {
            if (c.onJoin && c.playerTag == SmartFoxConnection.playerTag)
            {
                c.callback.OnJoinClanRoom(SmartFoxConnection.playerTag, true);
            }
        }
    }

    private void onUserExitRoom(BaseEvent e)
    {
        Room room = (Room)e.Params["room"];
        User user = (User)e.Params["user"];
        if (!"clan".Equals(room.GroupId))
        {
            return;
        }
        if (user.IsItMe)
        {
            listMembers.Clear();
        }
        foreach (UserClanCallback c in userClanCallbacks.ToArray())
        {
            if (c.onLeave && c.playerTag == user.Name)
            {
                c.callback.OnLeaveClanRoom(user.Name, user.IsItMe);
            }
        }
    }

    /// <summary>
    /// Member replies for the player's own clan refresh listMembers.
    /// </summary>
    private void onExtensionResponse(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject o = (ISFSObject)e.Params["params"];
        if ("clan_get_members".Equals(cmd) && o != null && getClanTag().Equals(o.GetUtfString("ts")))
        {
            listMembers.Clear();
            ISFSArray arr = o.GetSFSArray("arr");
            for (int i = 0; i < arr.Count; i++)
            {
                listMembers.Add(new ClanMember(arr.GetSFSObject(i)));
            }
        }
    }

    #region Logo and texts
    /// <summary>
    /// One logo id packs three layer ids of 1 to 15: background * 10000 + foreground * 100 + middle.
    /// </summary>
    public static int getLogoID(int backgroundID, int foregroundID, int middleID)
    {
        return backgroundID * 10000 + foregroundID * 100 + middleID;
    }

    public static int getBackgroundID(int logoId) { return logoId / 10000; }

    public static int getForegroundID(int logoId) { return logoId / 100 % 100; }

    public static int getMiddleID(int logoId) { return logoId % 100; }

    public static Sprite getLogoBackground(int id) { return AtlasController.instance.clanAtlas.getSpriteByName("bg_" + id); }

    public static Sprite getLogoForeground(int id) { return AtlasController.instance.clanAtlas.getSpriteByName("fg_" + id); }

    public static Sprite getLogoMiddle(int id) { return AtlasController.instance.clanAtlas.getSpriteByName("md_" + id); }

    /// <summary>
    /// 0 anyone can join, 1 open on request, 2 closed.
    /// </summary>
    public static string getTypeClan(int type)
    {
        switch (type)
        {
            case 0: return new AnyoneCanJoinLanguage().getText();
            case 1: return new OpenLanguage().getText();
            default: return new ClosedLanguage().getText();
        }
    }

    public static string getRoleFromInt(int role)
    {
        if (role == 9)
        {
            return new LeaderLanguage().getText();
        }
        if (role == 8)
        {
            return new ViceLeaderLanguage().getText();
        }
        return "Member";
    }
    #endregion
}
