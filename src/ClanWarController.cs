/*
 * Keeps the client-side clan war state for the current clan room and passes changes on to
 * registered listeners. War ids, the opponent tag and the defence end time are read live from the
 * clan room's variables. Defence and attack troops are cached in lists: room-variable events
 * update entries by land id, or clear a list when its id reads -1. A start_clan_war extension
 * response fills troopsUsedInPattern and notifies the start listeners. Each add method ignores an
 * instance that is already registered, and the camp-id and turn add methods also call listeners at
 * once with the current state.
 */
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ClanWarController : IOnExtensionResponse, IOnConnectionLost, IOnRoomNetworkBehaviour, IOnUserVariableUpdate
{
    /// <summary>
    /// Created lazily by instance and dropped by onConnectionLost, so the first access after a lost
    /// connection builds a fresh controller with empty lists.
    /// </summary>
    private static ClanWarController _instance = null;

    public static ClanWarController instance
    {
        get
        {
            // init runs right after construction, and every list field stays null until it does,
            // so callers must go through this property rather than constructing the class
            // themselves.
            if (_instance == null)
            {
                _instance = new ClanWarController();
                _instance.init();
            }
            return _instance;
        }
    }

    public Room clanRoom
    {
        get
        {
            return ClanManager.instance.clanRoom;
        }
    }

    public int clanwar_id
    {
        get
        {
            // Read from the clan room variable on every access, never cached; -1 is the default
            // when the variable is absent, and the troop code treats only values above 0 as an
            // active id.
            return RoomVariableUtils.getInt(this.clanRoom, "def_cam_id", -1);
        }
    }

    public int oponent_clanwar_id
    {
        get
        {
            return RoomVariableUtils.getInt(this.clanRoom, "atk_cam_id", -1);
        }
    }

    public string oponentClanTag
    {
        get
        {
            return RoomVariableUtils.getString(this.clanRoom, "cam_ts", string.Empty);
        }
    }

    public bool isClanWarStarted
    {
        get
        {
            return clanwar_id > 0 || oponent_clanwar_id > 0;
        }
    }

    public bool isSubmitedDefPatternClanWar
    {
        get
        {
            return clanwar_id > 0;
        }
    }

    public bool isFoundEnemy
    {
        get
        {
            return oponent_clanwar_id > 0;
        }
    }

    /// <summary>
    /// Listener lists hold objects by reference; the add methods compare entries with reference
    /// equality.
    /// </summary>
    private ArrayList memberTurnChangedHandler;

    private ArrayList atkCampIdChangedHandler;

    private ArrayList defCampIdChangedHandler;

    #region Clan War Data

    /// <summary>
    /// Filled from the start_clan_war response; its count is campaign_version, and ClanWarService
    /// sums its land levels when submitting a defence.
    /// </summary>
    public List<ClanWarTroop> troopsUsedInPattern;

    /// <summary>
    /// Serialized entry by entry through toSFSObject in getAllTroopsSubmitPattern.
    /// </summary>
    public List<ClanWarTroop> troopsSubmitPattern;

    /// <summary>
    /// Cache of defland room variables, one entry per land_id, kept by addDefTroop and summed by
    /// getDefPoint; atkTroops below works the same way for atkland variables.
    /// </summary>
    public List<ClanWarTroop> defTroops;

    public List<ClanWarTroop> atkTroops;

    #endregion Clan War Data


    public void init()
    {
        memberTurnChangedHandler = new ArrayList();
        atkCampIdChangedHandler = new ArrayList();
        defCampIdChangedHandler = new ArrayList();
        troopsUsedInPattern = new List<ClanWarTroop>();
        troopsSubmitPattern = new List<ClanWarTroop>();
        defTroops = new List<ClanWarTroop>();
        atkTroops = new List<ClanWarTroop>();
        arrStartClanWarHandler = new ArrayList();
    }

    #region IOnUserVariableUpdate

    /// <summary>
    /// Only the local user's war_t variable triggers a notification, and the turn value is read
    /// back from the user object, not from the change list.
    /// </summary>
    public void onUserVariableChanged(List<string> changedVariables, User user)
    {
        string var;
        for (int i = 0; i < changedVariables.Count; i++)
        {
            var = changedVariables[i].ToString();
            if (var.Equals("war_t") && user.IsItMe)
            {
                notifyMemberTurnChangedHandler(user.Name, UserController.getUserWarTurn(user));
            }
        }
    }
    #endregion IOnUserVariableUpdate

    #region IOnRoomNetworkBehaviour
    public void onJoinRoom(User user, Room room)
    {
        if ("clan".Equals(room.GroupId))
        {
            // On joining, every existing room variable is replayed through addTroop so the caches
            // match state set before the join; with neither id active the caches are left
            // untouched.
            if (clanwar_id > 0 || oponent_clanwar_id > 0)
            {
                notifyAtkCampIdChangedHandler();
                notifyDefCampIdChangedHandler();
                string var = string.Empty;
                List<RoomVariable> lstRoomVar = new List<RoomVariable>(room.GetVariables());
                int lstCount = lstRoomVar.Count;
                for (int i = 0; i < lstCount; i++)
                {
                    var = lstRoomVar[i].Name;
                    addTroop(var, room);
                }
            }
            
        }
    }

    public void onEnterRoom(User user, Room room)
    {
    }

    public void onLeaveRoom(User user, Room room)
    {
        // Only the local user leaving the clan room notifies; listeners then re-read the ids
        // through ClanManager's clan room.
        if ("clan".Equals(room.GroupId) && user.IsItMe)
        {
            notifyAtkCampIdChangedHandler();
            notifyDefCampIdChangedHandler();
        }
    }

    public void onRoomVariableChanged(List<string> changedVariables, Room room)
    {
        if ("clan".Equals(room.GroupId))
        {
            // Listeners are notified before the loop below updates the caches, so a callback that
            // reads defTroops or atkTroops still sees the previous contents.
            if (changedVariables.Contains("atk_cam_id"))
            {
               
                notifyAtkCampIdChangedHandler();
            }
            if (changedVariables.Contains("def_cam_id"))
            {
                
                notifyDefCampIdChangedHandler();
            }
            string var = string.Empty;

            for (int i = 0; i < changedVariables.Count; i++)
            {
                var = changedVariables[i].ToString();
                if (var.Equals("def_cam_id") || var.Equals("atk_cam_id"))
                {
                    // A cache is cleared only when its id reads -1, the default for a missing
                    // variable; an id changed to another value keeps the old troops until land
                    // variables overwrite them by land_id.
                    if (var.Equals("def_cam_id") && clanwar_id == -1)
                    {
                        defTroops.Clear();
                    }
                    else if (var.Equals("atk_cam_id") && oponent_clanwar_id == -1)
                    {
                        atkTroops.Clear();
                    }
                }
                else
                {
                    // Every other changed variable goes to addTroop, which filters by name prefix.
                    addTroop(var, room);
                }
            }

           

          
        }
    }

    private void addTroop(string var, Room room)
    {
        // Defence lands need only our own war id, while attack lands also need an opponent id;
        // names containing _attacking are skipped under both prefixes.
        if (var.StartsWith("defland") && !var.Contains("_attacking")
            && clanwar_id > 0)
        {
            ISFSObject defData = RoomVariableUtils.getSFSObject(room, var, SFSObject.NewInstance());

            // An object with no keys, such as the empty fallback instance, is ignored rather than
            // turned into a troop.
            if (defData == null || defData.GetKeys().Length == 0)
            {
                return;
            }
            addDefTroop(defData.GetInt("land_id"), defData);
        }
        else if (var.StartsWith("atkland") && !var.Contains("_attacking")
            && oponent_clanwar_id > 0 && clanwar_id > 0)
        {
            ISFSObject atkData = RoomVariableUtils.getSFSObject(room, var, SFSObject.NewInstance());

            if (atkData == null || atkData.GetKeys().Length == 0)
            {
                return;
            }
            addAtkTroop(atkData.GetInt("land_id"), atkData);
        }
    }
    #endregion IOnRoomNetworkBehaviour

    #region IOnConnectionLost
    public void onConnectionLost()
    {
        // Only the static reference is cleared; listeners registered on the old instance stay with
        // it and must register again through instance.
        _instance = null;
    }

    #endregion IOnConnectionLost


    public void onExtensionResponse(string cmd, ISFSObject o)
    {
        if ("start_clan_war".Equals(cmd))
        {
            // clear cached history submit pattern
            troopsUsedInPattern.Clear();

            // Error code 1 shows the not-enough-members notice and stops with troopsUsedInPattern
            // empty; any other error code goes on to read arr.
            if (o.ContainsKey("errorCode"))
            {
                int errCode = o.GetInt("errorCode");
                if (errCode == 1)
                {
                    new NotEnoughMemberToStartClanWarNotifycationAdapter().show();
                    return;
                }
            }
            ISFSArray arr = o.GetSFSArray("arr");
            for (int i = 0; i < arr.Count; i++)
            {
                // Troops are built with init true, so setInit converts each raw member entry.
                troopsUsedInPattern.Add(new ClanWarTroop(arr.GetSFSObject(i), true));
            }

            // The list is filled before this check, so an empty arr leaves troopsUsedInPattern
            // empty and sends neither the tracking event nor the start notification.
            if (arr.Count == 0)
            {
                //not display clan war
                return;
            }
            new UAStartClanWarTracking(clanwar_id);
            notifyStartClanWarHandler();
        }
        else if ("clan_war_submit_def".Equals(cmd))
        {
        }
    }

    #region IAtkCampIdChangedHandler/IDefCampIdChangedHandler

    /// <summary>
    /// Adding a listener twice keeps one entry, but the handler is notified on every call, so it
    /// can set itself up from the current ids straight away.
    /// </summary>
    public void addAtkCampIdChangedHandler(IAtkCampIdChangedHandler handler)
    {
        bool isExits = false;
        for (int i = 0; i < atkCampIdChangedHandler.Count; i++)
        {
            if (atkCampIdChangedHandler[i] == handler)
            {
                isExits = true;
                break;
            }
        }
        if (!isExits)
        {
            atkCampIdChangedHandler.Add(handler);
        }
        notifyAtkCampIdChangedHandler(handler);
    }

    public void removeAtkCampIdChangedHandler(IAtkCampIdChangedHandler handler)
    {
        atkCampIdChangedHandler.Remove(handler);
    }

    public void notifyAtkCampIdChangedHandler(IAtkCampIdChangedHandler callback)
    {
        callback.OnAtkCampIdChanged();
    }

    public void notifyAtkCampIdChangedHandler()
    {
        // Iterates over a copy, so a callback that adds or removes a listener does not shift the
        // list being walked.
        var callbacks = new ArrayList(atkCampIdChangedHandler);
        for (int i = 0; i < callbacks.Count; i++)
        {
            notifyAtkCampIdChangedHandler((IAtkCampIdChangedHandler)callbacks[i]);
        }
    }

    public void addDefCampIdChangedHandler(IDefCampIdChangedHandler handler)
    {
        bool isExits = false;
        for (int i = 0; i < defCampIdChangedHandler.Count; i++)
        {
            if (defCampIdChangedHandler[i] == handler)
            {
                isExits = true;
                break;
            }
        }
        if (!isExits)
        {
            defCampIdChangedHandler.Add(handler);
        }
        notifyDefCampIdChangedHandler(handler);
    }

    public void removeDefCampIdChangedHandler(IDefCampIdChangedHandler handler)
    {
        defCampIdChangedHandler.Remove(handler);
    }

    public void notifyDefCampIdChangedHandler(IDefCampIdChangedHandler callback)
    {
        callback.OnDefCampIdChanged();
    }

    public void notifyDefCampIdChangedHandler()
    {
        var callbacks = new ArrayList(defCampIdChangedHandler);
        for (int i = 0; i < callbacks.Count; i++)
        {
            notifyDefCampIdChangedHandler((IDefCampIdChangedHandler)callbacks[i]);
        }
    }
    #endregion IAtkCampIdChangedHandler/IDefCampIdChangedHandler

    #region IClanMemberTurnChangedHandler

    public void addMemberTurnChangedHandler(IClanWarTurnChangedHandler handler)
    {
        bool isExits = false;
        for (int i = 0; i < memberTurnChangedHandler.Count; i++)
        {
            if (memberTurnChangedHandler[i] == handler)
            {
                isExits = true;
                break;
            }
        }
        if (!isExits)
        {
            memberTurnChangedHandler.Add(handler);
        }
        // Registering one handler notifies every turn listener, not only the new one, with the
        // local player's tag and current war turn.
        notifyMemberTurnChangedHandler(SmartFoxConnection.playerTag,
            UserController.getUserWarTurn(SmartFoxConnection.getMe()));
    }

    public void removeMemberTurnChangedHandler(IClanWarTurnChangedHandler handler)
    {
        memberTurnChangedHandler.Remove(handler);
    }

    public void notifyMemberTurnChangedHandler(string playerTag, int memberTurn)
    {
        var callbacks = new ArrayList(memberTurnChangedHandler);
        for (int i = 0; i < callbacks.Count; i++)
        {
            notifyMemberTurnChangedHandler((IClanWarTurnChangedHandler)callbacks[i], playerTag, memberTurn);
        }
    }
    public void notifyMemberTurnChangedHandler(IClanWarTurnChangedHandler handler, string playerTag, int memberTurn)
    {
        handler.OnMemberTurnChanged(playerTag, memberTurn);
    }

    #endregion IClanMemberTurnChangedHandler

    public long defEndTime
    {
        get
        {
            return RoomVariableUtils.getLong(ClanManager.instance.clanRoom, "def_end", 0);
        }
    }

    /// <summary>
    /// Updates or adds by landId: an existing troop gets setData in place, so other references to
    /// it see the change; otherwise a troop built with init false is appended.
    /// </summary>
    private void addAtkTroop(int landId, ISFSObject data)
    {
        for (int i = 0; i < atkTroops.Count; i++)
        {
            ClanWarTroop troop = atkTroops[i];
            if (troop.landId == landId)
            {
                troop.setData(data);
                return;
            }
        }
        atkTroops.Add(new ClanWarTroop(data, false));
    }

    private void addDefTroop(int landId, ISFSObject data)
    {
        for (int i = 0; i < defTroops.Count; i++)
        {
            ClanWarTroop troop = defTroops[i];
            if (troop.landId == landId)
            {
                troop.setData(data);
                return;
            }
        }
        defTroops.Add(new ClanWarTroop(data, false));
    }

    #region start clanwar

    private ArrayList arrStartClanWarHandler;

    public void addStartClanWarHandler(IStartClanWarHandler handler)
    {
        bool isExist = false;
        // Unlike the other add methods, this one does not notify the new handler, so a start that
        // happened earlier is not replayed.
        if (arrStartClanWarHandler.Contains(handler))
        {
            isExist = true;
        }
        if (!isExist)
        {
            arrStartClanWarHandler.Add(handler);
        }
    }

    public void removeStartClanWarHandler(IStartClanWarHandler handler)
    {
        arrStartClanWarHandler.Remove(handler);
    }

    public void notifyStartClanWarHandler()
    {
        var callbacks = new ArrayList(arrStartClanWarHandler);
        for (int i = 0; i < callbacks.Count; i++)
        {
            ((IStartClanWarHandler)callbacks[i]).OnStartClanWar();
        }
    }

    #endregion start clanwar

    public ISFSArray getAllTroopsSubmitPattern()
    {
        ISFSArray pattern = new SFSArray();
        for (int i = 0; i < troopsSubmitPattern.Count; i++)
        {
            pattern.AddSFSObject(troopsSubmitPattern[i].toSFSObject());
        }
        return pattern;
    }

    /// <summary>
    /// Picks CLAN_WAR_LIST entries by string prefix, so patternId 1 also picks keys that begin with
    /// 12 or 10.
    /// </summary>
    public ISFSObject getMapPoints(int patternId)
    {
        string[] lstKey = RuntimeCenterData.CLAN_WAR_LIST.GetKeys();
        ISFSObject datas = SFSObject.NewInstance();
        foreach (string key in lstKey)
        {
            if (key.StartsWith(patternId.ToString()))
            {
                datas.PutSFSObject(key, RuntimeCenterData.CLAN_WAR_LIST.GetSFSObject(key));
            }
        }
        return datas;
    }

    /// <summary>
    /// The number of troops from the last start_clan_war response, read through the singleton.
    /// </summary>
    public int campaign_version
    { get { return ClanWarController.instance.troopsUsedInPattern.Count; } }

    #region Point
    /// <summary>
    /// Sum of start points minus sum of current points over defTroops; for example, start points
    /// 100 and 50 with points 30 and 200 give 150 - 230 = -80.
    /// </summary>
    public int getDefPoint()
    {
        //point can be negative
        return getPoint(false, defTroops) - getPoint(true, defTroops);
    }

    public int getAtkPoint()
    {
        return getPoint(true, atkTroops);
    }

    /// <summary>
    /// isPoint true sums point, and false sums startPoint; an empty list gives 0.
    /// </summary>
    private int getPoint(bool isPoint, List<ClanWarTroop> troops)
    {
        int point = 0;
        for (int i = 0; i < troops.Count; i++)
        {
            if (isPoint)
            {
                point += troops[i].point;
            }
            else
            {
                point += troops[i].startPoint;
            }
        }
        return point;
    }
    #endregion Point
}
