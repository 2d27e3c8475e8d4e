/*
 * A single component, created by the first getIns and kept across scene loads, owns the static
 * SmartFox client. connect builds the client and registers its event handlers, and Update pumps
 * the client's events each frame. Each extension reply first goes to several other controllers. It
 * then frees the request queue when it matches and refreshes the builder queue. Finally it reaches
 * dispatch, which writes the player caches and RuntimeCenterData before raising the matching typed
 * channel. Read-only helpers derive player facts and permissions from those caches, the user
 * variables and master data.
 */
using System.Collections.Generic;
using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

/// <summary>
/// Owns the SmartFox client for the whole session (kept across scenes), sends requests, turns each
/// reply into its typed event and keeps the player's state that those replies change.
/// </summary>
public class SmartFoxConnection : MonoBehaviour
{
    /// <summary>
    /// The game server this client talks to: the local server stand-in.
    /// </summary>
    const string HOST = "127.0.0.1";
    /// <summary>
    /// SmartFoxServer's default port, used with HOST by connect.
    /// </summary>
    const int PORT = 9933;

    /// <summary>
    /// A clan invite may be posted to global chat once per this many milliseconds.
    /// </summary>
    const long INVITE_INTERVAL = 300000;

    /// <summary>
    /// The one component instance, set by getIns.
    /// </summary>
    private static SmartFoxConnection ins;
    /// <summary>
    /// Client shared by every static helper; it is null until connect runs, so send and
    /// AddEventListener, which do not check it, need connect first.
    /// </summary>
    private static SmartFox sfs;
    /// <summary>
    /// Milliseconds added to the client clock to get the server clock; it stays zero until a login
    /// or "server_time" reply sets it.
    /// </summary>
    private static long serverTimeOffset;

    /// <summary>
    /// Command of the queued request whose reply has not come back yet; null when the queue is free.
    /// </summary>
    private string queuedCommand;
    /// <summary>
    /// Server time of the last clan invite, set by checkSendInviteMemberToClan; starting at zero,
    /// the first invite is allowed as soon as serverTime is at least INVITE_INTERVAL.
    /// </summary>
    private long lastInviteTime;

    /// <summary>
    /// Builds the component on its own GameObject the first time and marks it DontDestroyOnLoad, so
    /// the caches and the Update pump survive scene changes; later calls return the same instance.
    /// </summary>
    public static SmartFoxConnection getIns()
    {
        if (ins == null)
        {
            GameObject go = new GameObject("SmartFoxConnection");
            DontDestroyOnLoad(go);
            ins = go.AddComponent<SmartFoxConnection>();
        }
        return ins;
    }

    public static SmartFox getConnection()
    {
        return sfs;
    }

    /// <summary>
    /// Null while no client exists; the Local user helpers pass this straight to UserController.
    /// </summary>
    public static User getMe()
    {
        return sfs == null ? null : sfs.MySelf;
    }

    public static bool isConnected
    {
        get { return sfs != null && sfs.IsConnected; }
    }

    /// <summary>
    /// Keeps the client object in sfs; only connect replaces it with a new one.
    /// </summary>
    public static void disconnect()
    {
        if (sfs != null)
        {
            sfs.Disconnect();
        }
    }

    /// <summary>
    /// With a room the request goes to that room's extension; with null it goes to the zone
    /// extension.
    /// </summary>
    public static void send(string cmd, ISFSObject data, Room room = null)
    {
        sfs.Send(new ExtensionRequest(cmd, data, room));
    }

    /// <summary>
    /// Listeners added here belong to the current client only; a later connect creates a new client
    /// that has none of them.
    /// </summary>
    public static void AddEventListener(string eventType, EventListenerDelegate listener)
    {
        sfs.AddEventListener(eventType, listener);
    }

    public static void RemoveEventListener(string eventType, EventListenerDelegate listener)
    {
        if (sfs != null)
        {
            sfs.RemoveEventListener(eventType, listener);
        }
    }

    #region Local user
    /// <summary>
    /// These read the current user's variables through UserController on every access; nothing is
    /// stored here.
    /// </summary>
    public static int gold { get { return UserController.getUserGold(getMe()); } }
    public static int goldQuota { get { return UserController.getUserGoldQuota(getMe()); } }
    public static string nickname { get { return UserController.getUserNickname(getMe()); } }
    /// <summary>
    /// The player tag is the SmartFox user name itself, read from getMe() with no null check, so it
    /// needs a logged-in user.
    /// </summary>
    public static string playerTag { get { return getMe().Name; } }
    /// <summary>
    /// The level is recomputed from stored XP through convert2Lv on every read.
    /// </summary>
    public static int playerLevel { get { return UserController.convert2Lv(UserController.getUserXP(getMe())); } }
    public static string clanTag { get { return UserController.getUserClanTag(getMe()); } }
    public static bool hasBuilder { get { return UserController.hasUserBuilder(getMe()); } }

    /// <summary>
    /// Server clock in milliseconds: the client clock moved by the gap measured at login and at each
    /// "server_time" reply.
    /// </summary>
    public static long serverTime { get { return GameUtils.getCurrentTimeJava() + serverTimeOffset; } }

    /// <summary>
    /// Each check goes through the controller that userVariableController fetches for the current
    /// user.
    /// </summary>
    public static bool isEnoughDiamond(int cost) { return getIns().userVariableController.isEnoughDiamond(cost); }
    public static bool isEnoughGold(int cost) { return getIns().userVariableController.isEnoughGold(cost); }
    public static bool isEnoughPowerStone(int cost) { return getIns().userVariableController.isEnoughPowerStone(cost); }

    /// <summary>
    /// Fetched through UserVariableController.get for the current user on each access.
    /// </summary>
    public UserVariableController userVariableController { get { return UserVariableController.get(getMe()); } }
    public ClanRoomVariableController clanRoomVariableController { get { return ClanRoomVariableController.get(sfs); } }
    #endregion

    #region Cached player state
    /// <summary>
    /// Keyed by building id; replaced on "bg", then updated per building by finish, boost, instant
    /// and collect replies, always together with RuntimeCenterData.myBuildingData.
    /// </summary>
    public Dictionary<int, SFSBuilding> userBuildings = new Dictionary<int, SFSBuilding>();
    /// <summary>
    /// Keyed by unit type; replaced on "ug" and updated per entry by the finish, instant and boost
    /// replies.
    /// </summary>
    public Dictionary<int, SFSUnit> userUnits = new Dictionary<int, SFSUnit>();
    /// <summary>
    /// Keyed by hero id; rebuilt on "heroGet" and updated through putHeroItem when a hero item
    /// finishes, boosts or completes instantly.
    /// </summary>
    public Dictionary<int, SFSHero> userHeroes = new Dictionary<int, SFSHero>();
    /// <summary>
    /// Keyed by spell type; rebuilt on "sg" and updated by spell finish and boost replies.
    /// </summary>
    public Dictionary<int, SFSSpell> userSpells = new Dictionary<int, SFSSpell>();
    /// <summary>
    /// Keyed by achievement id; replaced on "ag" and updated by claim and notify replies.
    /// </summary>
    public Dictionary<int, SFSAchievement> userAchievementMap = new Dictionary<int, SFSAchievement>();
    /// <summary>
    /// Replaced as a whole on each "get_replay" reply.
    /// </summary>
    public IDictionary<long, SFSBattleHistory> userRevengeLogMap = new Dictionary<long, SFSBattleHistory>();
    /// <summary>
    /// Keyed by message time, so iteration runs oldest first, and a message with the same time as
    /// one already stored replaces it.
    /// </summary>
    public SortedDictionary<long, SFSChatMessage> globalChatMessages = new SortedDictionary<long, SFSChatMessage>();
    public SortedDictionary<long, SFSChatMessage> clanChatMessages = new SortedDictionary<long, SFSChatMessage>();
    /// <summary>
    /// Empty objects until "bg" sets userUse and a reply carrying "queues" sets userBuilder.
    /// </summary>
    public SFSUse userUse = new SFSUse(SFSObject.NewInstance());
    public SFSBuilder userBuilder = new SFSBuilder(SFSObject.NewInstance());

    /// <summary>
    /// RuneManager keeps the rune inventory in RuntimeCenterData.myruneData.
    /// </summary>
    public Dictionary<string, SFSRune> userRunes { get { return SFSRune.Utils.toDic(RuntimeCenterData.myruneData); } }

    /// <summary>
    /// Counts the lands from RuntimeCenterData.lands, which the "wg" reply sets.
    /// </summary>
    public int countMyLand { get { return TorlaLia.SFSLandUtils.countMyLand(TorlaLia.SFSLandUtils.toDictionary(RuntimeCenterData.lands)); } }
    public bool haveFirstBlackFortress { get { return LandManager.haveBlackFortress(110); } }
    public bool isBuyCloudRegion12 { get { return LandManager.getUnlockLands(12).GetKeys().Length > 0; } }
    /// <summary>
    /// A building missing from the cache counts as level 0.
    /// </summary>
    public bool isInfantryWarshipLevel0 { get { return !userBuildings.ContainsKey(601) || userBuildings[601].buildingLevel == 0; } }

    /// <summary>
    /// New players start with the nickname "Warrior".
    /// </summary>
    public bool needChangeNickname { get { return nickname.Equals("Warrior"); } }
    /// <summary>
    /// Reads the town hall from the cache without a presence check, so "bg" must have arrived.
    /// Example: a required level of 3 with a town hall at 3 gives true.
    /// </summary>
    public bool canPlayClan { get { return userBuildings[(int)BuildingId.TOWN_HALL].buildingLevel >= MasterDataController.instance.battleConstant.clanRequireHQLevel; } }

    /// <summary>
    /// A building can be upgraded while a next level exists and the castle is high enough for it.
    /// </summary>
    public bool canUpgradeBuilding(int buildingId)
    {
        // Throws if buildingId is not in the cache.
        SFSBuilding building = userBuildings[buildingId];
        var levels = MasterDataController.instance.buildingDatas[building.buildingTypeEnum];
        // Example: a level 4 building can be upgraded when master data has level 5 for its type
        // and the town hall is at least that level's hqLevelReqire.
        return levels.ContainsKey(building.buildingLevel + 1)
            && userBuildings[(int)BuildingId.TOWN_HALL].buildingLevel >= levels[building.buildingLevel + 1].hqLevelReqire;
    }

    /// <summary>
    /// Matches by clan tag against the tag in the user variables.
    /// </summary>
    bool isMyClan(SFSClan clan) { return clan.clanTag.Equals(userVariableController.clanTag); }
    /// <summary>
    /// Joining needs the user to have no clan and the clan to accept joins.
    /// </summary>
    public bool canJoinClan(SFSClan clan) { return !userVariableController.hasClan && clan.canJoin; }
    public bool canLeaveClan(SFSClan clan) { return isMyClan(clan); }
    public bool canEditClan(SFSClan clan) { return isMyClan(clan) && userVariableController.clanRole == (int)ClanRole.LEADER; }
    /// <summary>
    /// Example: after an invite at serverTime 1,000,000, the next one is allowed from 1,300,000,
    /// five minutes later.
    /// </summary>
    public bool canInviteMemberToClan(SFSClan clan) { return isMyClan(clan) && !clan.isFullMember && serverTime - lastInviteTime >= INVITE_INTERVAL; }

    /// <summary>
    /// Only records the current server time as the last invite; it sends nothing. Call it after
    /// posting an invite so the wait starts.
    /// </summary>
    public void checkSendInviteMemberToClan()
    {
        lastInviteTime = serverTime;
    }

    /// <summary>
    /// Keeps the typed cache and the raw building object in RuntimeCenterData in step, keyed by the
    /// building id as text.
    /// </summary>
    void putBuilding(SFSBuilding building)
    {
        userBuildings[building.buildingId] = building;
        RuntimeCenterData.myBuildingData.PutSFSObject(building.buildingId.ToString(), building.building);
    }

    /// <summary>
    /// A collect reply gives the building's new collect time; its level stays as stored.
    /// </summary>
    void putCollectTime(ISFSObject o)
    {
        // The building must already be cached; the new collect time is written into its raw
        // object, then putBuilding stores both forms.
        SFSBuilding building = userBuildings[o.GetInt(SFSBuilding.Params.id)];
        building.building.PutLong(SFSBuilding.Params.collect_time, o.GetLong(SFSBuilding.Params.collect_time));
        putBuilding(building);
    }

    /// <summary>
    /// The raw spell data keeps only the level, keyed by spell type as text.
    /// </summary>
    void putSpell(SFSSpell spell)
    {
        userSpells[spell.spellType] = spell;
        RuntimeCenterData.myspellData.PutInt(spell.spellType.ToString(), spell.spellLevel);
    }

    /// <summary>
    /// The older screens read a hero as the list of its item ids.
    /// </summary>
    void putHero(SFSHero hero)
    {
        userHeroes[hero.heroId] = hero;
        // The stored array is the values of collapseItemIdMap in the dictionary's order.
        RuntimeCenterData.myheroesData.PutIntArray(hero.heroId.ToString(), new List<int>(hero.collapseItemIdMap.Values).ToArray());
    }

    void putHeroItem(int collapseItemId)
    {
        // GameUtils splits the collapsed item id into hero id, item type, rarity and level; the
        // hero must already be cached.
        ISFSObject hero = userHeroes[GameUtils.getHeroID(collapseItemId)].hero;
        string itemType = GameUtils.getHeroItemType(collapseItemId).ToString();
        hero.GetSFSObject(SFSHero.Params.KEY_ITEM_RARE_MAP).PutInt(itemType, GameUtils.getHeroItemRare(collapseItemId));
        hero.GetSFSObject(SFSHero.Params.KEY_ITEM_LEVEL_MAP).PutInt(itemType, GameUtils.getHeroItemLevel(collapseItemId));
        // After writing rarity and level under the item type, the raw object is wrapped in a new
        // SFSHero and stored through putHero.
        putHero(new SFSHero(hero));
    }

    /// <summary>
    /// Sets which building, unit or hero is in use in one of the use maps.
    /// </summary>
    void putUse(string useMap, int key, int value)
    {
        // The named map must already exist in myUse, which "bg" sets. The raw object is written
        // first, then userUse is rebuilt from it.
        RuntimeCenterData.myUse.GetSFSObject(useMap).PutInt(key.ToString(), value);
        userUse = new SFSUse(RuntimeCenterData.myUse);
    }

    void putAchievement(SFSAchievement achievement)
    {
        // Replaces any cached achievement with the same id.
        userAchievementMap[achievement.achievementId] = achievement;
    }
    #endregion

    #region Typed reply events
    /// <summary>
    /// One typed channel per reply kind. dispatch raises the SFS channels after it updates the
    /// caches. sendRealMessage raises the Client channels as the request leaves, before any reply
    /// comes back.
    /// </summary>
    public SFSBuildingUpgradeHandler sfsBuildingUpgradeHandler = new SFSBuildingUpgradeHandler();
    public SFSBuildingFinishHandler sfsBuildingFinishHandler = new SFSBuildingFinishHandler();
    public SFSBuildingBoostHandler sfsBuildingBoostHandler = new SFSBuildingBoostHandler();
    public SFSBuildingInstantHandler sfsBuildingInstantHandler = new SFSBuildingInstantHandler();
    public SFSBuildingCancelHandler sfsBuildingCancelHandler = new SFSBuildingCancelHandler();
    public SFSBuildingChangeHandler sfsBuildingChangeHandler = new SFSBuildingChangeHandler();
    public SFSBuildingFoodCollectHandler sfsBuildingFoodCollectHandler = new SFSBuildingFoodCollectHandler();
    public SFSBuildingGoldCollectHandler sfsBuildingGoldCollectHandler = new SFSBuildingGoldCollectHandler();
    public ClientBuildingFinishHandler clientBuildingFinishHandler = new ClientBuildingFinishHandler();
    public ClientBuildingBoostHandler clientBuildingBoostHandler = new ClientBuildingBoostHandler();
    public ClientBuildingInstantHandler clientBuildingInstantHandler = new ClientBuildingInstantHandler();
    public ClientBuildingChangeHandler clientBuildingChangeHandler = new ClientBuildingChangeHandler();

    public SFSUnitUpgradeHandler sfsUnitUpgradeHandler = new SFSUnitUpgradeHandler();
    public SFSUnitFinishHandler sfsUnitFinishHandler = new SFSUnitFinishHandler();
    public SFSUnitInstantHandler sfsUnitInstantHandler = new SFSUnitInstantHandler();
    public SFSUnitCancelHandler sfsUnitCancelHandler = new SFSUnitCancelHandler();
    public SFSUnitBoostHandler sfsUnitBoostHandler = new SFSUnitBoostHandler();
    public SFSUnitChangeHandler sfsUnitChangeHandler = new SFSUnitChangeHandler();

    public SFSSpellUpgradeHandler sfsSpellUpgradeHandler = new SFSSpellUpgradeHandler();
    public SFSSpellFinishHandler sfsSpellFinishHandler = new SFSSpellFinishHandler();
    public SFSSpellCancelHandler sfsSpellCancelHandler = new SFSSpellCancelHandler();
    public SFSSpellBoostHandler sfsSpellBoostHandler = new SFSSpellBoostHandler();

    public SFSHeroItemUpgradeHandler sfsHeroItemUpgradeHandler = new SFSHeroItemUpgradeHandler();
    public SFSHeroItemFinishHandler sfsHeroItemFinishHandler = new SFSHeroItemFinishHandler();
    public SFSHeroItemInstantHandler sfsHeroItemInstantHandler = new SFSHeroItemInstantHandler();
    public SFSHeroItemCancelHandler sfsHeroItemCancelHandler = new SFSHeroItemCancelHandler();
    public SFSHeroItemBoostHandler sfsHeroItemBoostHandler = new SFSHeroItemBoostHandler();
    public SFSHeroChangeHandler sfsHeroChangeHandler = new SFSHeroChangeHandler();

    /// <summary>
    /// These two are raised from the SmartFox variable events, not from dispatch: the first only
    /// for the local user, the second only for rooms in the "clan" group.
    /// </summary>
    public SFSMyUserVariableChangedHandler sfsMyUserVariableChangedHandler = new SFSMyUserVariableChangedHandler();
    public SFSClanRoomVariableChangedHandler sfsClanRoomVariableChangedHandler = new SFSClanRoomVariableChangedHandler();
    public SFSUserGetListHandler sfsUserGetListHandler = new SFSUserGetListHandler();
    public SFSUserLeaderboardVPGetHandler sfsUserLeaderboardVPGetHandler = new SFSUserLeaderboardVPGetHandler();
    public SFSUserLeaderboardXPGetHandler sfsUserLeaderboardXPGetHandler = new SFSUserLeaderboardXPGetHandler();
    public SFSOtherGetRemainHandler sfsOtherGetRemainHandler = new SFSOtherGetRemainHandler();
    public SFSWorldMapCollectHandler sfsWorldMapCollectHandler = new SFSWorldMapCollectHandler();

    /// <summary>
    /// Each camp_* reply raises the campaign channel first and then the matching revenge channel.
    /// </summary>
    public SFSBattleStartHandler sfsBattleStartHandler = new SFSBattleStartHandler();
    public SFSBattleEndHandler sfsBattleEndHandler = new SFSBattleEndHandler();
    public SFSBattleExitHandler sfsBattleExitHandler = new SFSBattleExitHandler();
    public SFSBattleRetreatHandler sfsBattleRetreatHandler = new SFSBattleRetreatHandler();
    public SFSCampaignBattleStartHandler sfsCampaignBattleStartHandler = new SFSCampaignBattleStartHandler();
    public SFSCampaignBattleEndHandler sfsCampaignBattleEndHandler = new SFSCampaignBattleEndHandler();
    public SFSCampaignBattleExitHandler sfsCampaignBattleExitHandler = new SFSCampaignBattleExitHandler();
    public SFSCampaignBattleRetreatHandler sfsCampaignBattleRetreatHandler = new SFSCampaignBattleRetreatHandler();
    public SFSCampaignBattleScoutHandler sfsCampaignBattleScoutHandler = new SFSCampaignBattleScoutHandler();
    public SFSCampaignHistoryGetHandler sfsCampaignHistoryGetHandler = new SFSCampaignHistoryGetHandler();
    public SFSRevengeStartHandler sfsRevengeStartHandler = new SFSRevengeStartHandler();
    public SFSRevengeEndHandler sfsRevengeEndHandler = new SFSRevengeEndHandler();
    public SFSRevengeExitHandler sfsRevengeExitHandler = new SFSRevengeExitHandler();
    public SFSRevengeRetreatHandler sfsRevengeRetreatHandler = new SFSRevengeRetreatHandler();

    public SFSClanCreateHandler sfsClanCreateHandler = new SFSClanCreateHandler();
    public SFSClanEditHandler sfsClanEditHandler = new SFSClanEditHandler();
    public SFSClanJoinHandler sfsClanJoinHandler = new SFSClanJoinHandler();
    public SFSClanLeaveHandler sfsClanLeaveHandler = new SFSClanLeaveHandler();
    public SFSClanSearchHandler sfsClanSearchHandler = new SFSClanSearchHandler();
    public SFSClanGetListHandler sfsClanGetListHandler = new SFSClanGetListHandler();
    public SFSClanLeaderBoardGetHandler sfsClanLeaderBoardGetHandler = new SFSClanLeaderBoardGetHandler();
    public SFSClanSusgestionGetHandler sfsClanSusgestionGetHandler = new SFSClanSusgestionGetHandler();
    public SFSClanMemberRoleChangedHandler sfsClanMemberRoleChangedHandler = new SFSClanMemberRoleChangedHandler();
    public SFSGlobalChatChatHandler sfsGlobalChatChatHandler = new SFSGlobalChatChatHandler();
    public SFSGlobalChatGetHandler sfsGlobalChatGetHandler = new SFSGlobalChatGetHandler();
    public SFSClanChatChatHandler sfsClanChatChatHandler = new SFSClanChatChatHandler();

    public SFSAchievementClaimHandler sfsAchievementClaimHandler = new SFSAchievementClaimHandler();
    public SFSAchievementChangeHandler sfsAchievementChangeHandler = new SFSAchievementChangeHandler();
    public SFSAchievementRewardHandler sfsAchievementRewardHandler = new SFSAchievementRewardHandler();
    public SFSPaymentAppleHandler sfsPaymentAppleHandler = new SFSPaymentAppleHandler();
    public SFSPaymentGoogleHandler sfsPaymentGoogleHandler = new SFSPaymentGoogleHandler();
    #endregion

    #region Sending
    /// <summary>
    /// Sends only when no earlier queued request is still waiting for its reply; false means nothing
    /// was sent.
    /// </summary>
    public bool sendMessageInQueue(string cmd, IInputMessage msg)
    {
        // Example: after a queued "bu", a second queued send returns false until a "bu" or "error"
        // reply, a connect or a connection loss clears queuedCommand.
        if (queuedCommand != null)
        {
            return false;
        }
        // Recorded before sending; sendRealMessage then runs with inQueue false and sends at once.
        queuedCommand = cmd;
        return sendRealMessage(cmd, msg);
    }

    /// <summary>
    /// Sends at once, or through the queue when inQueue is set. Building finish, boost, instant and
    /// change requests are also told to the client channels as they leave.
    /// </summary>
    public bool sendRealMessage(string cmd, IInputMessage msg, bool inQueue = false)
    {
        // This path calls sendMessageInQueue, which calls back here with inQueue false, so there
        // is no loop.
        if (inQueue)
        {
            return sendMessageInQueue(cmd, msg);
        }
        // No room is passed, so every request goes to the zone extension.
        send(cmd, msg.toSFSObject());
        // Pattern matching raises at most one client channel, checked in this order; other message
        // types are only sent.
        if (msg is BuildingMessage.Finish.InputMessage finish) clientBuildingFinishHandler.Invoke(finish);
        else if (msg is BuildingMessage.Boost.InputMessage boost) clientBuildingBoostHandler.Invoke(boost);
        else if (msg is BuildingMessage.Instant.InputMessage instant) clientBuildingInstantHandler.Invoke(instant);
        else if (msg is BuildingMessage.Change.InputMessage change) clientBuildingChangeHandler.Invoke(change);
        // Always true on this path; false comes only from the queue check.
        return true;
    }
    #endregion

    #region Connection
    /// <summary>
    /// Starts a fresh client; a previous one is dropped without its events being handled.
    /// </summary>
    public void connect()
    {
        // The old client is held in a local so it can be disconnected after sfs already points at
        // the new one; from then on the static helpers use the new client.
        SmartFox old = sfs;
        // A reply owed to the old client can't arrive on the new one, so the queue is freed.
        queuedCommand = null;
        sfs = new SmartFox();
        // Only these seven events are handled here; other listeners come through AddEventListener.
        sfs.AddEventListener(SFSEvent.LOGIN, onLogin);
        sfs.AddEventListener(SFSEvent.CONNECTION_LOST, onConnectionLost);
        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
        sfs.AddEventListener(SFSEvent.USER_VARIABLES_UPDATE, onUserVariablesUpdate);
        sfs.AddEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, onRoomVariablesUpdate);
        sfs.AddEventListener(SFSEvent.ROOM_JOIN, onRoomJoin);
        sfs.AddEventListener(SFSEvent.USER_EXIT_ROOM, onUserExitRoom);
        if (old != null)
        {
            old.Disconnect();
        }
        sfs.Connect(HOST, PORT);
    }

    void Update()
    {
        if (sfs != null)
        {
            // Listeners registered on the client run from this call, once per frame.
            sfs.ProcessEvents();
        }
    }

    void onLogin(BaseEvent e)
    {
        // The login data carries the server's current time, which sets the clock offset.
        setServerTime(new SFSLoginData((ISFSObject)e.Params["data"]).serverCurrentTime);
    }

    static void setServerTime(long time)
    {
        // Example: a server time of 1,000,500 against a client time of 1,000,000 gives an offset
        // of 500, so serverTime runs 500 ms ahead of the client clock.
        serverTimeOffset = time - GameUtils.getCurrentTimeJava();
    }

    /// <summary>
    /// A kick means the account logged in on another device; the splash scene then asks before
    /// logging in again.
    /// </summary>
    void onConnectionLost(BaseEvent e)
    {
        // A reply to the queued request will not come on this connection, so the queue is freed
        // before the next login.
        queuedCommand = null;
        // Only the exact reason "kick" sets the flag; any other reason, or none, clears it.
        RuntimeCenterData.loginByAnotherDevice = "kick".Equals(e.Params["reason"]);
        ClanWarController.instance.onConnectionLost();
        LinkDeviceController.OnConnectionLost();
        RecommendClanController.instance.OnDisconnect();
        IAP.instance.onDisconnect();
        if (BattleTurnController.getIns() != null)
        {
            BattleTurnController.getIns().onDisconnect();
        }
        ClanCampaignManager.instance.OnConnectionLost();
        BattleCountUserLevelPerSession.instance.OnConnectionLost();
        ReinforcementController.instance.reinforceList.onConnectionLost();
        // Every listener is told before the splash scene is shown.
        ScreenManager.ShowSplashScene();
    }

    void onUserVariablesUpdate(BaseEvent e)
    {
        // Clan war and clan campaign see every user's changes; only the local user's changes reach
        // the typed channel.
        User user = (User)e.Params["user"];
        List<string> changedVars = (List<string>)e.Params["changedVars"];
        ClanWarController.instance.onUserVariableChanged(changedVars, user);
        ClanCampaignManager.instance.handleUserVariablesUpdate(changedVars, user);
        if (user.IsItMe)
        {
            sfsMyUserVariableChangedHandler.Invoke(UserVariableController.get(user), changedVars);
        }
    }

    void onRoomVariablesUpdate(BaseEvent e)
    {
        Room room = (Room)e.Params["room"];
        List<string> changedVars = (List<string>)e.Params["changedVars"];
        ClanWarController.instance.onRoomVariableChanged(changedVars, room);
        ClanCampaignManager.instance.handleRoomVariablesUpdate(changedVars, room);
        // Only rooms whose group id is "clan" reach the typed channel; other rooms go only to the
        // clan war and campaign controllers.
        if ("clan".Equals(room.GroupId))
        {
            sfsClanRoomVariableChangedHandler.Invoke(ClanRoomVariableController.get(room), changedVars);
        }
    }

    void onRoomJoin(BaseEvent e)
    {
        ClanWarController.instance.onJoinRoom(getMe(), (Room)e.Params["room"]);
        ClanCampaignManager.instance.handleRoomJoin(e);
    }

    void onUserExitRoom(BaseEvent e)
    {
        ClanWarController.instance.onLeaveRoom((User)e.Params["user"], (Room)e.Params["room"]);
        ClanCampaignManager.instance.handleRoomExit(e);
    }
    #endregion

    #region Replies
    void onExtensionResponse(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject o = (ISFSObject)e.Params["params"];
        // A reply without a command can't be routed, so it is only tracked and dropped.
        if (cmd == null)
        {
            new NetworkErrorTracking(NetworkErrorTracking.Type.cmd_null).tracking();
            return;
        }
        // A missing payload is tracked and then replaced with an empty object, so nothing below
        // receives null.
        if (o == null)
        {
            new NetworkErrorTracking(NetworkErrorTracking.Type.params_null).tracking();
            o = SFSObject.NewInstance();
        }

        // These controllers see every reply, in this order, before the queue, the builder queue
        // and the caches change.
        LinkDeviceController.OnExtensionResponse(cmd, o);
        RecommendClanController.onExtensionResponse(cmd, o);
        RuneManager.instance.onExtensionResponse(cmd, o);
        ReinforcementController.instance.onExtensionResponse(cmd, o);
        ClanWarController.instance.onExtensionResponse(cmd, o);

        // A reply to the queued request, or an error, frees the queue.
        if (cmd.Equals(queuedCommand) || cmd.Equals("error"))
        {
            queuedCommand = null;
        }
        // Any reply may carry the builder queue. It replaces QueueManager.myQueue and userBuilder
        // before dispatch, so typed handlers already see the new queue.
        if (o.ContainsKey("queues"))
        {
            QueueManager.myQueue = o.GetSFSObject("queues");
            userBuilder = new SFSBuilder(QueueManager.myQueue);
        }
        dispatch(cmd, o);
    }

    /// <summary>
    /// Fills the caches from the load replies and hands every known reply to its typed channel,
    /// after updating the state that reply changes.
    /// </summary>
    void dispatch(string cmd, ISFSObject o)
    {
        // Commands not listed here match no case and raise no typed channel; they were still
        // passed to the controllers and the queue steps in onExtensionResponse.
        switch (cmd)
        {
            case "server_time":
                // Re-syncs the clock offset from the time in the reply.
                setServerTime(o.GetLong(SFSLoginData.Params.KEY_SERVER_CURRENT_TIME_LONG));
                break;
            case "get_master_data":
                MasterData.setMasterData(o);
                break;
            case "bg":
                // The building cache and the use maps are both replaced here; later building and
                // change replies update them in place.
                RuntimeCenterData.myBuildingData = o.GetSFSObject("buildings");
                userBuildings = SFSBuilding.Utils.toDic(RuntimeCenterData.myBuildingData);
                RuntimeCenterData.myUse = o.GetSFSObject("use");
                userUse = new SFSUse(RuntimeCenterData.myUse);
                break;
            case "ug":
                // The units dictionary is replaced; the raw "units" object is not kept in
                // RuntimeCenterData.
                userUnits = SFSUnit.Utils.toDic(o.GetSFSObject("units"));
                break;
            case "sg":
                // The raw data is reset and the cache cleared before refilling, so spells missing
                // from the reply disappear from both.
                RuntimeCenterData.myspellData = SFSObject.NewInstance();
                userSpells.Clear();
                foreach (SFSSpell spell in SFSSpell.Utils.toDic(o.GetSFSObject("spells")).Values) putSpell(spell);
                break;
            case "heroGet":
                // Same reset-then-refill as spells, so heroes missing from the reply disappear
                // from both forms.
                RuntimeCenterData.myheroesData = SFSObject.NewInstance();
                userHeroes.Clear();
                foreach (SFSHero hero in SFSHero.Utils.toDic(o.GetSFSObject("heroes")).Values) putHero(hero);
                break;
            case "wg":
                RuntimeCenterData.lands = o.GetSFSObject(GameDefine.Land.L_SFSARRAY);
                break;
            case "ag":
                userAchievementMap = SFSAchievement.Utils.toDic(o.GetSFSObject("achievements"));
                break;
            case "inbox_get":
                RuntimeCenterData.mails = o.GetSFSArray("arr");
                break;
            case "get_replay":
                userRevengeLogMap = SFSBattleHistoryUtils.toDictionary(o.GetSFSArray("arr"));
                break;

            // Upgrade and cancel replies only raise their channel; the cache changes on finish,
            // boost or instant.
            case "bu": sfsBuildingUpgradeHandler.Invoke(new BuildingMessage.Upgrade.OutputMessage(o)); break;
            case "bc": sfsBuildingCancelHandler.Invoke(new BuildingMessage.Cancel.OutputMessage(o)); break;
            // The collect time is stored before the channel fires, so handlers read the new time
            // from userBuildings.
            case "bfc": putCollectTime(o); sfsBuildingFoodCollectHandler.Invoke(new BuildingMessage.CollectFood.OutputMessage(o)); break;
            case "bgc": putCollectTime(o); sfsBuildingGoldCollectHandler.Invoke(new BuildingMessage.CollectGold.OutputMessage(o)); break;
            case "bf":
                {
                    // Finish, boost and instant each store the reply's updated building before
                    // raising their channel.
                    var m = new BuildingMessage.Finish.OutputMessage(o);
                    putBuilding(m.updatedSFSBuilding);
                    sfsBuildingFinishHandler.Invoke(m);
                    break;
                }
            case "bb":
                {
                    var m = new BuildingMessage.Boost.OutputMessage(o);
                    putBuilding(m.updatedSFSBuilding);
                    sfsBuildingBoostHandler.Invoke(m);
                    break;
                }
            case "bi":
                {
                    var m = new BuildingMessage.Instant.OutputMessage(o);
                    putBuilding(m.updatedSFSBuilding);
                    sfsBuildingInstantHandler.Invoke(m);
                    break;
                }
            case "gchange":
            case "tchange":
                {
                    var m = new BuildingMessage.Change.OutputMessage(o);
                    // Both change commands share this path: the use map slot for the building's
                    // type gets the building id.
                    putUse(SFSUse.Params.defBuildingUse, GameUtils.getBuildingType(m.buildingId), m.buildingId);
                    sfsBuildingChangeHandler.Invoke(m);
                    break;
                }

            // Unit upgrade and cancel only raise their channel; finish, instant and boost store
            // the updated unit first, keyed by its unit type.
            case "uu": sfsUnitUpgradeHandler.Invoke(new UnitMessage.Upgrade.OutputMessage(o)); break;
            case "uc": sfsUnitCancelHandler.Invoke(new UnitMessage.Cancel.OutputMessage(o)); break;
            case "uf":
                {
                    var m = new UnitMessage.Finish.OutputMessage(o);
                    userUnits[m.updatedSFSUnit.unitType] = m.updatedSFSUnit;
                    sfsUnitFinishHandler.Invoke(m);
                    break;
                }
            case "ui":
                {
                    var m = new UnitMessage.Instant.OutputMessage(o);
                    userUnits[m.updatedSFSUnit.unitType] = m.updatedSFSUnit;
                    sfsUnitInstantHandler.Invoke(m);
                    break;
                }
            case "ub":
                {
                    var m = new UnitMessage.Boost.OutputMessage(o);
                    userUnits[m.updatedSFSUnit.unitType] = m.updatedSFSUnit;
                    sfsUnitBoostHandler.Invoke(m);
                    break;
                }
            case "uchange":
                {
                    var m = new UnitMessage.Change.OutputMessage(o);
                    // The units-use map is keyed by the building id from the message and gets the
                    // unit type id from the raw reply.
                    putUse(SFSUse.Params.unitsUse, m.buildingId, o.GetInt(SFSUnit.Params.typeID));
                    sfsUnitChangeHandler.Invoke(m);
                    break;
                }

            // Spell upgrade and cancel only raise their channel; finish and boost store the spell
            // through putSpell first.
            case "su": sfsSpellUpgradeHandler.Invoke(new SpellMessage.Upgrade.OutputMessage(o)); break;
            case "sc": sfsSpellCancelHandler.Invoke(new SpellMessage.Cancel.OutputMessage(o)); break;
            case "sf":
                {
                    var m = new SpellMessage.Finish.OutputMessage(o);
                    putSpell(m.updatedSFSSpell);
                    sfsSpellFinishHandler.Invoke(m);
                    break;
                }
            case "sb":
                {
                    var m = new SpellMessage.Boost.OutputMessage(o);
                    putSpell(m.updatedSFSSpell);
                    sfsSpellBoostHandler.Invoke(m);
                    break;
                }

            // Hero item upgrade and cancel only raise their channel; finish, instant and boost
            // write the item into the cached hero first.
            case "heroUp": sfsHeroItemUpgradeHandler.Invoke(new HeroMessage.Upgrade.OutputMessage(o)); break;
            case "heroCancel": sfsHeroItemCancelHandler.Invoke(new HeroMessage.Cancel.OutputMessage(o)); break;
            case "heroFinish":
                {
                    var m = new HeroMessage.Finish.OutputMessage(o);
                    putHeroItem(m.updatedCollapseItemId);
                    sfsHeroItemFinishHandler.Invoke(m);
                    break;
                }
            case "heroInstant":
                {
                    var m = new HeroMessage.Instant.OutputMessage(o);
                    putHeroItem(m.updatedCollapseItemId);
                    sfsHeroItemInstantHandler.Invoke(m);
                    break;
                }
            case "heroBoost":
                {
                    var m = new HeroMessage.Boost.OutputMessage(o);
                    putHeroItem(m.updatedCollapseItemId);
                    sfsHeroItemBoostHandler.Invoke(m);
                    break;
                }
            case "heroChange":
                {
                    var m = new HeroMessage.Change.OutputMessage(o);
                    // The heroes-use map is keyed by the altar id that GameUtils gives for the
                    // hero.
                    putUse(SFSUse.Params.heroesUse, GameUtils.getHeroAltarID(m.heroId), m.heroId);
                    sfsHeroChangeHandler.Invoke(m);
                    break;
                }

            case "get_user_data": sfsUserGetListHandler.Invoke(new UserMessage.GetList.OutputMessage(o)); break;
            case "top50": sfsUserLeaderboardVPGetHandler.Invoke(new UserMessage.LeaderBoard.VP.OutputMessage(o)); break;
            case "top_lv": sfsUserLeaderboardXPGetHandler.Invoke(new UserMessage.LeaderBoard.VP.OutputMessage(o)); break;
            case "get_remain_time": sfsOtherGetRemainHandler.Invoke(new OtherMessage.GetRemain.OutputMessage(o)); break;
            // Both world map collect commands raise one shared channel.
            case "wmFoodCollect":
            case "wmGoldCollect":
                sfsWorldMapCollectHandler.Invoke(new LandMessage.Collect.OutputMessage(o));
                break;

            case "battleStart": sfsBattleStartHandler.Invoke(new BattleMessage.Start.OutputMessage(o)); break;
            case "battleEnd": sfsBattleEndHandler.Invoke(new BattleMessage.End.OutputMessage(o)); break;
            case "exitBattle": sfsBattleExitHandler.Invoke(new BattleMessage.Exit.OutputMessage(o)); break;
            case "retreat": sfsBattleRetreatHandler.Invoke(new BattleMessage.Retreat.OutputMessage(o)); break;
            // Revenge battles are sent under the campaign commands; only the running battle's
            // adapter listens, so both channels get the reply.
            case "camp_start_battle":
                sfsCampaignBattleStartHandler.Invoke(new CampaignBattleMessage.Start.OutputMessage(o));
                sfsRevengeStartHandler.Invoke(new RevengeMessage.Start.OutputMessage(o));
                break;
            case "camp_end_battle":
                sfsCampaignBattleEndHandler.Invoke(new CampaignBattleMessage.End.OutputMessage(o));
                sfsRevengeEndHandler.Invoke(new RevengeMessage.End.OutputMessage(o));
                break;
            case "camp_exit_battle":
                sfsCampaignBattleExitHandler.Invoke(new CampaignBattleMessage.Exit.OutputMessage(o));
                sfsRevengeExitHandler.Invoke(new RevengeMessage.Exit.OutputMessage(o));
                break;
            case "camp_retreat_battle":
                sfsCampaignBattleRetreatHandler.Invoke(new CampaignBattleMessage.Retreat.OutputMessage(o));
                sfsRevengeRetreatHandler.Invoke(new RevengeMessage.Retreat.OutputMessage(o));
                break;
            case "camp_scout_battle": sfsCampaignBattleScoutHandler.Invoke(new CampaignBattleMessage.Scout.OutputMessage(o)); break;
            case "get_campaign_replay": sfsCampaignHistoryGetHandler.Invoke(new CampaignBattleHistoryMessage.Get.OutputMessage(o)); break;

            case "clanCreate": sfsClanCreateHandler.Invoke(new ClanMessage.Create.OutputMessage(o)); break;
            case "clanProfileEdit": sfsClanEditHandler.Invoke(new ClanMessage.Create.OutputMessage(o)); break;
            case "clanJoin": sfsClanJoinHandler.Invoke(new ClanMessage.Join.OutputMessage(o)); break;
            case "clanLeave": sfsClanLeaveHandler.Invoke(new ClanMessage.Leave.OutputMessage(o)); break;
            case "clanPromote": sfsClanMemberRoleChangedHandler.Invoke(new ClanMessage.ChangeRole.OutputMessage(o)); break;
            case "cs": sfsClanSearchHandler.Invoke(new ClanMessage.Search.OutputMessage(o)); break;
            case "clan_get_info": sfsClanGetListHandler.Invoke(new ClanMessage.GetList.OutputMessage(o)); break;
            case "lcg": sfsClanLeaderBoardGetHandler.Invoke(new ClanMessage.LeaderBoard.OutputMessage(o)); break;
            case "get_clan_suggestion": sfsClanSusgestionGetHandler.Invoke(new ClanMessage.LeaderBoard.OutputMessage(o)); break;

            // A chat reply is the message itself; a chat get reply lists the messages under "arr".
            case "global_chat":
                {
                    var chat = new SFSChatMessage(o);
                    // Storing by time replaces any cached message with the same time.
                    globalChatMessages[chat.time] = chat;
                    sfsGlobalChatChatHandler.Invoke(new GlobalChatMessage.Chat.OutputMessage(o));
                    break;
                }
            case "get_world_chat_messages":
                // A get reply replaces the whole global history, then raises the channel.
                globalChatMessages = SFSChatMessage.Utils.toSortedDic(o.GetSFSArray("arr"));
                sfsGlobalChatGetHandler.Invoke(new GlobalChatMessage.Get.OutputMessage(o));
                break;
            case "clan_chat":
                {
                    var chat = new SFSChatMessage(o);
                    clanChatMessages[chat.time] = chat;
                    sfsClanChatChatHandler.Invoke(new GlobalChatMessage.Chat.OutputMessage(o));
                    break;
                }
            case "get_clan_chat":
                // Clan chat history only replaces the cache; no channel is raised.
                clanChatMessages = SFSChatMessage.Utils.toSortedDic(o.GetSFSArray("arr"));
                break;

            case "arewardreceive":
                {
                    // Claim and notify both store the updated achievement before raising their
                    // channel.
                    var m = new AchievementMessage.Claim.OutputMessage(o);
                    putAchievement(m.updatedSFSAchievement);
                    sfsAchievementClaimHandler.Invoke(m);
                    break;
                }
            case "anotify":
                {
                    var m = new AchievementMessage.Reward.OutputMessage(o);
                    putAchievement(m.updatedSFSAchievement);
                    sfsAchievementRewardHandler.Invoke(m);
                    break;
                }
            // Payment replies change no cache here; they only raise their channel.
            case "pay_apple": sfsPaymentAppleHandler.Invoke(new PaymentMessage.Apple.OutputMessage(o)); break;
            case "pay_google": sfsPaymentGoogleHandler.Invoke(new PaymentMessage.Apple.OutputMessage(o)); break;
        }
    }
    #endregion
}
