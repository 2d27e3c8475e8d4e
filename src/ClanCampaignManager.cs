/*
 * Tracks clan campaign and clan war lands through the variables of the clan room and passes
 * changes on to registered listeners. Room and user events come in through the handle methods,
 * which sort changed variable names into attack-state changes and land-data changes, then route
 * each to the listener registered for that land id and prefix. Three listener lists are kept: land
 * callbacks, campaign-id handlers and member-turn handlers, and each add method replays current
 * state to the new listener at once. Notification loops walk a copy of a list, so a listener that
 * adds or removes itself during a callback does not disturb the loop in progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using Sfs2X.Core;

/// <summary>
/// Pairs a listener with the land id and prefix it watches; an entry with a negative landId
/// receives every OnCompletedNotifyAllLands call made by notifyLandsChangedCompleted.
/// </summary>
public class ClanLandCallBack
{

   	public int landId;
   	public IClanLandCallback callback;
   	public string prefix;

   	public ClanLandCallBack(int landId, IClanLandCallback callback, string prefix)
   	{
   		this.landId = landId;
   		this.callback = callback;
   		this.prefix = prefix;
   	}
}

public class ClanCampaignManager
{
	/// <summary>
	/// Keyed by landId plus prefix; addClanCampaignCallback stores at most one entry per pair, so a
	/// second listener for the same pair is not kept, though it still gets the initial replay.
	/// </summary>
	private List<ClanLandCallBack> listClanCampaignCallback;
	private static ClanCampaignManager _instance;
	private ArrayList memberTurnChangedHandler;
	private ArrayList campaignIdChangedHandler;

    public ClanCampaignManager() {
    }

    public static ClanCampaignManager instance
    {
    	get 
		{ 
			if(_instance == null)
			{
				_instance = new ClanCampaignManager();
				// _instance is assigned before this call, so this nested read of instance returns
				// the same object instead of building another.
				instance.init();
			}
			return _instance; 
		}
    }

    public Room clanRoom
    {
    	get{ return ClanManager.instance.clanRoom; }
    }

    public int campaignId
    {
    	get
    	{
    		// -1 is passed as the fallback value for "camp_id".
    		return RoomVariableUtils.getInt(clanRoom, "camp_id", -1);
    	}
    }

    /// <summary>
    /// 0 means no capital is known yet, and isWinCapital then rescans the registered "land" entries
    /// for land_type 0.
    /// </summary>
    public int capitalLandId {get; private set;}

    public void init()
    {
    	listClanCampaignCallback = new List<ClanLandCallBack>();
    	memberTurnChangedHandler = new ArrayList();
      	campaignIdChangedHandler = new ArrayList();
    }

    public void OnConnectionLost(){}

    public void handleRoomJoin(BaseEvent e)
	{
		Room room = e.Params["room"] as Room;
		if("clan".Equals(room.GroupId))
		{
			notifyCampaignIdChangedHandler();
		}
	}

	public void handleRoomVariablesUpdate(List<string> changedVars, Room room)
	{
		if("clan".Equals(room.GroupId))
		{
			if(changedVars.Contains("camp_id"))
			{
				notifyCampaignIdChangedHandler();
			}
			// Land variables are only processed while the campaign id or either clan war id is
			// positive.
			if(campaignId > 0 || ClanWarController.instance.clanwar_id > 0 || ClanWarController.instance.oponent_clanwar_id > 0)
			{
				string var = string.Empty;
				for (int i = 0; i < changedVars.Count; i++) {
					var = changedVars[i].ToString();
					// Names containing "_attacking" go to the attack handler, other names
					// containing "land" go to the data handler, and all other names are ignored.
					if(var.Contains("_attacking"))
						onLandIsAttacking(var);
					else if(var.Contains("land") && !var.Contains("_attacking"))
						onLandChanged(var);
				}
			}
		}
	}

	private void onLandIsAttacking(string var)
	{
		string id = string.Empty;
		var prefix = ClanLandUtil.getPrefixByVar(var);
		// The land id is the second underscore-separated piece; for a second piece of "7" and
		// prefix "land", the land data is read from the variable "land7".
		id = var.Split('_')[1];
		int landId = int.Parse(id);
		string landName = prefix + id;
		var landData = RoomVariableUtils.getSFSObject(clanRoom, landName, null);
		var attackData = RoomVariableUtils.getSFSObject(clanRoom, var, null);

		// A present attack object means an attack is in progress; a missing one means it has
		// ended, so listeners are told false.
		if(attackData != null)
		{
			string display_name = attackData.GetUtfString("n");
			string playerUsername = attackData.GetUtfString("u");
			// The popup is shown only when another player is attacking, but listeners are told in
			// both cases.
			if(!playerUsername.Equals(SmartFoxConnection.getMe().Name))
			{
				string land = landData.GetUtfString("name");
				CampaignLandIsAttackingByOtherUserNotificationAdapter CampaignLandIsAttackingByOtherUserNotification = new CampaignLandIsAttackingByOtherUserNotificationAdapter(display_name, land);
				CampaignLandIsAttackingByOtherUserNotification.show();
			}
			notifyClanCampaignCallbackLandIsAttacking(landId, prefix, true);
		}
		else
		{
			notifyClanCampaignCallbackLandIsAttacking(landId, prefix, false);
		}
	}

	private void onLandChanged(string var)
	{
		ISFSObject landData;
		var prefix = ClanLandUtil.getPrefixByVar(var);
		// Stripping the prefix must leave only digits: "land12" with prefix "land" gives 12, and
		// any other leftover text makes int.Parse throw.
		var landName = var.Replace(prefix, string.Empty);
		int landId = int.Parse(landName);
        landData = ClanLandUtil.getLandData(landId, prefix);

        // A missing land variable produces no notification at all.
        if(landData == null)
        {
            return;
        }

        // The capital check comes first: once the capital is won, every "land" listener gets
        // OnWinLand instead of a per-land result.
        if(prefix.Equals("land") && isWinCapital())
        {
			notifyClanCampaignCallbackWinCapital(landId);
		}			
		else if(ClanLandUtil.isWinLand(landId, prefix))
		{
			notifyClanCampaignCallbackWinLand(landId, prefix);
			// The completion notice follows a win here, but not a plain data change.
			notifyLandsChangedCompleted(landId, prefix);
		}
		else
		{
			notifyClanCampaignCallbackLandDataChanged(landId, prefix, landData);
		}
	}

	public void handleUserVariablesUpdate(List<string> changedVariables, User user)
	{
		string var = null;
		for (int i = 0; i < changedVariables.Count; i++)
		{
			var = changedVariables[i].ToString();
			// Only the current user's "mturn" changes are forwarded.
			if(var.Equals("mturn") && user.IsItMe)
			{
				notifyMemberTurnChangedHandler(user.Name, UserController.getUserMemberTurn(user));
			}
		}
	}

	public void handleRoomExit(BaseEvent e)
	{
		Room room = e.Params["room"] as Room;
		User user = e.Params["user"] as User;
		// The campaign-id handlers run only when the current user leaves a clan room, so they can
		// re-read campaignId.
		if("clan".Equals(room.GroupId) && user.IsItMe)
		{
			notifyCampaignIdChangedHandler();
		}
	}

    /// <summary>
    /// Current state is replayed to this callback even when a duplicate entry was rejected.
    /// </summary>
    public void addClanCampaignCallback(IClanLandCallback callback, int landId, string prefix)
   	{ 
   		bool isDuplicate = false;
   		for (int i = 0; i < listClanCampaignCallback.Count; i++)
   		{
   			if(listClanCampaignCallback[i].landId == landId && listClanCampaignCallback[i].prefix.Equals(prefix))
   			{
   				isDuplicate = true;
   				break;
   			}
   		}
   		if(!isDuplicate)
   			listClanCampaignCallback.Add(new ClanLandCallBack(landId, callback, prefix));
   		var landData = ClanLandUtil.getLandData(landId, prefix);
   		// land_type 0 marks the capital.
   		if(landData != null && landData.GetInt("land_type") == 0)
   		{
   			capitalLandId = landId;
   		}
		notifyClanCampaignCallback(callback, landId, prefix);	
    }

    public void removeClanCampaignCallback(IClanLandCallback callback)
	{ 
		// Walking backwards lets RemoveAt run without skipping the next entry; every entry holding
		// this callback is removed.
		for (int i = listClanCampaignCallback.Count - 1; i >= 0; i--)
		{
			if(listClanCampaignCallback[i].callback == callback)
			{
				listClanCampaignCallback.RemoveAt(i);
			}
		}
	}

	public void notifyClanCampaignCallback(IClanLandCallback callback,int landId, string prefix)
	{
		// When the capital is won, "land" callers get the capital's id rather than the requested land.
		if(prefix.Equals("land") && isWinCapital())
		{
			// This branch ignores the passed callback and notifies every "land" listener;
			// notifyClanCampaignCallbackWinCapital also sends the completion notice for the
			// capital id.
			notifyClanCampaignCallbackWinCapital(capitalLandId);
		}
		else
		{
			if(ClanLandUtil.isWinLand(landId, prefix))
			{
				notifyClanCampaignCallbackWinLand(callback, landId, prefix);
			}
			else
			{
				var landData = ClanLandUtil.getLandData(landId, prefix);
				notifyClanCampaignCallbackLandDataChanged(callback, landId, prefix, landData);	
				// The attack flag is replayed only while an attack is in progress.
				if(ClanLandUtil.landIsAttacking(landId, prefix))
				{
					callback.OnLandIsAttacking(getCampIdByPrefixLand(prefix), landId, prefix, true);
				}
			}	
			notifyLandsChangedCompleted(landId, prefix);
		}
	}

	public void notifyLandsChangedCompleted(int landId, string prefix)
	{
		var listCallBacks = new List<ClanLandCallBack>(listClanCampaignCallback);
		for (int i = 0; i < listCallBacks.Count; i++)
		{
			// Entries with a negative landId get the completion notice for every land.
			if(listCallBacks[i].landId < 0 || (listCallBacks[i].landId == landId && listCallBacks[i].prefix.Equals(prefix)))
				listCallBacks[i].callback.OnCompletedNotifyAllLands(getCampIdByPrefixLand(prefix), landId, prefix);
		}
	}

	public void notifyClanCampaignCallbackLandDataChanged(int landId, string prefix, ISFSObject landData)
	{
		var listCallBacks = new List<ClanLandCallBack>(listClanCampaignCallback);
		for (int i = 0; i < listCallBacks.Count; i++)
		{
			if(listCallBacks[i].landId == landId && listCallBacks[i].prefix.Equals(prefix))
			{
				notifyClanCampaignCallbackLandDataChanged(listCallBacks[i].callback, landId, prefix, landData);
				// Only the first matching entry is notified.
				break;
			}
		}
	}

	public void notifyClanCampaignCallbackLandDataChanged(IClanLandCallback callback,int landId, string prefix, ISFSObject landData)
	{
		callback.OnLandDataChanged(getCampIdByPrefixLand(prefix), landId, prefix, landData);
	}

	public void notifyClanCampaignCallbackLandIsAttacking(int landId, string prefix, bool landIsAttacking = true)
	{
		var listCallBacks = new List<ClanLandCallBack>(listClanCampaignCallback);
		for (int i = 0; i < listCallBacks.Count; i++)
		{
			if(listCallBacks[i].landId == landId && listCallBacks[i].prefix.Equals(prefix))
			{
				listCallBacks[i].callback.OnLandIsAttacking(getCampIdByPrefixLand(prefix), landId, prefix, landIsAttacking);
				break;
			}
		}
	}

	public void notifyClanCampaignCallbackWinCapital(int landId)
	{
		var listCallBacks = new List<ClanLandCallBack>(listClanCampaignCallback);
		for (int i = 0; i < listCallBacks.Count; i++)
		{
			// Each "land" listener is notified of a win for its own land id, and afterwards
			// completion is sent once for the capital id.
			if(listCallBacks[i].prefix.Equals("land"))
			{
				notifyClanCampaignCallbackWinLand(listCallBacks[i].callback, listCallBacks[i].landId, "land");
			}
		}
		notifyLandsChangedCompleted(landId, "land");
	}

	public void notifyClanCampaignCallbackWinLand(int landId, string prefix)
	{
		var listCallBacks = new List<ClanLandCallBack>(listClanCampaignCallback);
		for (int i = 0; i < listCallBacks.Count; i++)
		{
			if(listCallBacks[i].landId == landId && listCallBacks[i].prefix.Equals(prefix))
			{
				notifyClanCampaignCallbackWinLand(listCallBacks[i].callback, landId, prefix);
				break;
			}
		}
	}

	public void notifyClanCampaignCallbackWinLand(IClanLandCallback callback, int landId, string prefix)
	{
		callback.OnWinLand(getCampIdByPrefixLand(prefix), landId, prefix, ClanLandUtil.getLandData(landId, prefix));
	}

	public int getTotalLandsInCampaign()
	{
		// Counts registered callback entries, including those with a negative land id, not the
		// lands held in the room.
		return listClanCampaignCallback.Count;
	}

	public bool isWinCapital()
	{
		// With several land_type 0 lands the last one found wins. The method returns true only
		// when the capital land exists, has type 0 and counts as won.
		if(capitalLandId == 0)
		{
			var listCallBacks = new List<ClanLandCallBack>(listClanCampaignCallback);
			for (int i = 0; i < listCallBacks.Count; i++)
			{
				var landData = ClanLandUtil.getLandData(listCallBacks[i].landId, "land");
				if(landData != null) { 
					var landType = landData.GetInt("land_type");
					if(landType == 0)
					{
						capitalLandId = listCallBacks[i].landId;
					}
				}
			}
		}
		var capitalLandData = ClanLandUtil.getLandData(capitalLandId, "land");
		if(capitalLandData != null)
		{
			var landType = capitalLandData.GetInt("land_type");
			if(ClanLandUtil.isWinLand(capitalLandId, "land") && landType == 0)
			{
				return true;
			}
		}
		return false;
	}

	public void addCampaignIdChangedHandler(ICampaignIdChangedHandler handler)
    {
        bool isDuplicate = false;
        for (int i = 0; i < campaignIdChangedHandler.Count; i++)
        {
            // Compares references, so only the same handler object counts as a duplicate.
            if (campaignIdChangedHandler[i] == handler)
            {
                isDuplicate = true;
                break;
            }
        }
        if (!isDuplicate)
            campaignIdChangedHandler.Add(handler);
        notifyCampaignIdChangedHandler(handler);
    }

    public void removeCampaignIdChangedHandler(ICampaignIdChangedHandler handler)
    {
        campaignIdChangedHandler.Remove(handler);
    }

    public void notifyCampaignIdChangedHandler(ICampaignIdChangedHandler callback)
    {
        callback.OnCampaignIdChanged();
    }

    public void notifyCampaignIdChangedHandler()
    {
        ArrayList HandlerObserver = new ArrayList(campaignIdChangedHandler);
        for (int i = 0; i < HandlerObserver.Count; i++)
        {
            notifyCampaignIdChangedHandler((ICampaignIdChangedHandler)HandlerObserver[i]);
        }
    }

	public void addMemberTurnChangedHandler(IMemberTurnCampaignChangedHandler handler)
    {
        bool isDuplicate = false;
        for (int i = 0; i < memberTurnChangedHandler.Count; i++)
        {
            if (memberTurnChangedHandler[i] == handler)
            {
                isDuplicate = true;
                break;
            }
        }
        if (!isDuplicate)
            memberTurnChangedHandler.Add(handler);
        // The current user's turn is replayed to every registered handler, not just the new one,
        // and it is keyed by playerTag, while handleUserVariablesUpdate passes user.Name.
        notifyMemberTurnChangedHandler(SmartFoxConnection.playerTag, UserController.getUserMemberTurn(SmartFoxConnection.getMe()));
    }

    public void removeMemberTurnChangedHandler(IMemberTurnCampaignChangedHandler handler)
    {
        memberTurnChangedHandler.Remove(handler);
    }

    public void notifyMemberTurnChangedHandler(string playerTag, int memberTurn)
    {
        ArrayList HandlerObserver = new ArrayList(memberTurnChangedHandler);
        for (int i = 0; i < HandlerObserver.Count; i++)
        {
            notifyMemberTurnChangedHandler((IMemberTurnCampaignChangedHandler)HandlerObserver[i], playerTag, memberTurn);
        }
    }

    public void notifyMemberTurnChangedHandler(IMemberTurnCampaignChangedHandler handler, string playerTag, int memberTurn)
    {
        handler.OnMemberTurnChanged(playerTag, memberTurn);
    }

    /// <summary>
    /// Sums "point" over room variables whose name starts with "land" and hold an object. If every
    /// such land has land_type 4 and the sum is positive, the sum is replaced by "force_point" from
    /// the reward data of the current campaign. For example, two type-4 lands with 3 and 5 points
    /// give 8, which becomes force_point; if one has type 2, 8 is returned.
    /// </summary>
    public int getCampaignPoint()
    {
        if(clanRoom != null)
        {
            var variables = clanRoom.GetVariables();
            int campaignPoint = 0;
            bool isCampaignEndedBefore = false;
            foreach(var variable in variables)
            {
                if(variable.Name.StartsWith("land") && variable.GetSFSObjectValue() != null)
                {
                    ISFSObject landData = variable.GetSFSObjectValue();
                    if(landData.GetInt("land_type") != 4)
                    {
                        isCampaignEndedBefore = true;
                    }
                    campaignPoint = campaignPoint + landData.GetInt("point");
                }
            }

            if(!isCampaignEndedBefore && campaignPoint > 0)
            {
                ISFSObject campaignData = getCampaignData(campaignId);
                campaignPoint = campaignData.GetInt("force_point");
            }
            return campaignPoint;
        }
        // Without a clan room the result is 0.
        return 0;
    }

    public ISFSObject getCampaignData(int campaignID)
    {
        // The reward table is keyed by the campaign id as a string.
        return RuntimeCenterData.CAMPAIGN_REWARD.GetSFSObject(campaignID.ToString());
    }

    public long campEndTime
    {
    	get
    	{
		    RoomVariable endTimeVar = clanRoom.GetVariable("cam_end");
		    // The end time is stored as a double and truncated to a long.
		    return (long)endTimeVar.GetDoubleValue();
    	}
    }

    /// <summary>
    /// "atkland" maps to the opponent's clan war id, "defland" to the own clan war id, and any
    /// other prefix to the campaign id.
    /// </summary>
    public int getCampIdByPrefixLand(string prefixLand)
    {
    	if(prefixLand.Equals("atkland"))
    	{
    		return ClanWarController.instance.oponent_clanwar_id;
    	}
    	else if(prefixLand.Equals("defland"))
    	{
    		return ClanWarController.instance.clanwar_id;
    	}
    	return campaignId;
    }
}
