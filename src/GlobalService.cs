/*
 * Builds request payloads for the game server and passes each to SmartFoxConnection.send under a
 * fixed command name. All methods are static and the class has no fields, so no state is shared
 * between calls. Most methods create a fresh SFSObject, put the caller's arguments under short
 * keys and send it. Some add the current client time, read clan or user data from ClanManager and
 * UserController, or skip sending when no clan room or connection is present. joinRoomGlobal and
 * leaveRoom build room requests and send them on the connection object directly. Several command
 * names are shared by more than one method, and only the key set differs between them.
 */
using System.Collections.Generic;
using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;
using Sfs2X.Entities.Variables;
using System;

public class GlobalService {
    /// <summary>
    /// Sends the nickname under key "n" with no check here, so an empty or very long string goes
    /// out unchanged.
    /// </summary>
    public static void changeNickname(string nickname) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("n", nickname);
        SmartFoxConnection.send ("change_nick_name", sfso, null);
    }

    public static void matchmakingLand() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("landmatchmaking", sfso, null);
    }

    /// <summary>
    /// Sends the caller's experience value under "xp". No range check is applied, so zero or
    /// negative values go out as given.
    /// </summary>
    public static void resetUserPool(int userXP) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("xp", userXP);
        SmartFoxConnection.send ("reset_user_pool", sfso, null);
    }

    /// <summary>
    /// Asks for a different opponent on a land. The land id goes under the shared
    /// GameDefine.Land.L_ID_INT key and the battle type under "type", the same pair that
    /// battleScout sends.
    /// </summary>
    public static void changeEnemy(int landID, int battleTypeId) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt(GameDefine.Land.L_ID_INT, landID);
        sfso.PutInt("type", battleTypeId);
        SmartFoxConnection.send ("enemychange", sfso, null);
    }

    /// <summary>
    /// Sends "cs" with an empty object. getClanSearchByName sends the same command with the search
    /// text under "ns", so the two differ only by that key.
    /// </summary>
    public static void getClanSearchDefault() {
        var sfso = SFSObject.NewInstance();
        SmartFoxConnection.send ("cs", sfso, null);
    }

    #region Rune
    /// <summary>
    /// Rune requests name an existing rune by its uuid string under GameDefine.Rune.R_UUID_STRING.
    /// runeReclaimExist, runeRemove and runeUnitRemove differ only in the command they send.
    /// </summary>
    public static void runeReclaimExist(string uuid) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString(GameDefine.Rune.R_UUID_STRING, uuid);
        SmartFoxConnection.send ("runeReclaimExist", sfso, null);
    }

    public static void runeRemove(string uuid) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString(GameDefine.Rune.R_UUID_STRING, uuid);
        SmartFoxConnection.send ("rune_remove", sfso, null);
    }

    public static void runeReuse(string uuid, int runeType, int gemType) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString(GameDefine.Rune.R_UUID_STRING, uuid);
        sfso.PutInt(GameDefine.Rune.R_TYPE_INT, runeType);
        SmartFoxConnection.send ("runeReuse", sfso, null);
    }

    public static void runeDeploy(int buildingId) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("bi", buildingId);
        SmartFoxConnection.send ("runeDeploy", sfso, null);
    }

    public static void runeUnitRemove(string uuid) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString(GameDefine.Rune.R_UUID_STRING, uuid);
        SmartFoxConnection.send ("unit_remove_rune", sfso, null);
    }

    /// <summary>
    /// Attaches several runes to one unit type in a single request. The uuids go as one string
    /// array, the unit type under "uti" and the rune class under R_CLASS_INT. An empty array is
    /// still sent.
    /// </summary>
    public static void runeUnitAdd(string[] uuid, int unitType, int runeClass) {
        ISFSObject sfso = SFSObject.NewInstance ();
        sfso.PutUtfStringArray(GameDefine.Rune.R_UUID_STRINGARRAY, uuid);
        sfso.PutInt("uti", unitType);
        sfso.PutInt(GameDefine.Rune.R_CLASS_INT, runeClass);
        SmartFoxConnection.send ("unit_add_rune", sfso, null);
    }

    /// <summary>
    /// Starts rune creation with its class, rune type and gem type, each under its GameDefine.Rune
    /// key.
    /// </summary>
    public static void runeCreate(int runeClass, int runeType, int gemType) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt(GameDefine.Rune.R_CLASS_INT, runeClass);
        sfso.PutInt(GameDefine.Rune.R_TYPE_INT, runeType);
        sfso.PutInt(GameDefine.Rune.G_TYPE_INT, gemType);
        SmartFoxConnection.send ("runeCreate", sfso, null);
    }

    public static void runeCreationCancel() {
        var sfso = SFSObject.NewInstance ();
        // Stamps the cancel with the client's current time from GameUtils.getCurrentTimeJava under
        // "ct", the same key getActivity uses.
        long currentTime = GameUtils.getCurrentTimeJava();
        sfso.PutLong("ct", currentTime);
        SmartFoxConnection.send ("runeCancel", sfso, null);
    }

    /// <summary>
    /// Rune boosting sends the building id under "bi" and the caller's own price under
    /// "client_cost". The price is passed exactly as the caller computed it.
    /// </summary>
    public static void runeBoost(int buildingId, int clientCost) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("bi", buildingId);
        sfso.PutInt("client_cost", clientCost);
        SmartFoxConnection.send ("runeBoost", sfso, null);
    }
    #endregion
    /// <summary>
    /// The Home methods below form parallel families for buildings, units, spells and heroes: get,
    /// update, boost, finish, instant and cancel. Each has its own command name. Targets are keyed
    /// "bi" for building id, "uti" for unit type, "sti" for spell type and "hi" for hero id.
    /// </summary>
    public static void getHomeBuildings() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("bg", sfso, null);
    }

    public static void updateHomeBuilding(int bId) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("bi", bId);
        SmartFoxConnection.send ("bu", sfso, null);
    }

    public static void updateHomeUnit(int unitType) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("uti", unitType);
        SmartFoxConnection.send ("uu", sfso, null);
    }

    /// <summary>
    /// Sends "buymana". buyMana further down sends the separate "manaBuy" command, so the two
    /// methods are not interchangeable.
    /// </summary>
    public static void buySpellMana() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("buymana", sfso, null);
    }

    public static void updateHomeSpell(int spellType) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("sti", spellType);
        SmartFoxConnection.send ("su", sfso, null);
    }

    /// <summary>
    /// A hero upgrade carries both the hero id under "hi" and an item id under "itemID".
    /// instantHomeHero sends the same two keys under its own command.
    /// </summary>
    public static void updateHomeHero(int heroID, int itemID) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("itemID", itemID);
        sfso.PutInt("hi", heroID);
        SmartFoxConnection.send ("heroUp", sfso, null);
    }

    public static void boostHomeBuilding(int buildingId, int clientCost) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("bi", buildingId);
        sfso.PutInt("client_cost", clientCost);
        SmartFoxConnection.send ("bb", sfso, null);
    }

    /// <summary>
    /// The unit, spell and hero boosts name no target and send only "client_cost". The building
    /// boost also carries the building id under "bi".
    /// </summary>
    public static void boostHomeUnit(int clientCost) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("client_cost", clientCost);
        SmartFoxConnection.send ("ub", sfso, null);
    }

    public static void boostHomeSpell(int clientCost) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("client_cost", clientCost);
        SmartFoxConnection.send ("sb", sfso, null);
    }

    public static void boostHomeHero(int clientCost) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("client_cost", clientCost);
        SmartFoxConnection.send ("heroBoost", sfso, null);
    }

    public static void finishHomeBuilding(int buildingId) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("bi", buildingId);
        SmartFoxConnection.send ("bf", sfso, null);
    }

    /// <summary>
    /// Finishing a unit, hero or spell sends an empty payload, while finishHomeBuilding names the
    /// building with "bi".
    /// </summary>
    public static void finishHomeUnit() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("uf", sfso, null);
    }

    public static void finishHomeHero() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("heroFinish", sfso, null);
    }

    public static void finishHomeSpell() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("sf", sfso, null);
    }

    /// <summary>
    /// Instant completion names its target under "bi", "uti" or "sti". For buildings, the command
    /// string is also "bi", the same text as the payload key.
    /// </summary>
    public static void instantHomeBuilding(int bId) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("bi", bId);
        SmartFoxConnection.send ("bi", sfso, null);
    }

    public static void instantHomeUnit(int unitType) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("uti", unitType);
        SmartFoxConnection.send ("ui", sfso, null);
    }

    public static void instantHomeSpell(int spellType) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("sti", spellType);
        SmartFoxConnection.send ("si", sfso, null);
    }

    public static void instantHomeHero(int heroID, int itemID) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("hi", heroID);
        sfso.PutInt("itemID", itemID);
        SmartFoxConnection.send ("heroInstant", sfso, null);
    }

    /// <summary>
    /// Only the building cancel carries a target id. The unit, spell and hero cancels send empty
    /// payloads.
    /// </summary>
    public static void cancelUpdateHomeBuilding(int buildingId) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("bi", buildingId);
        SmartFoxConnection.send ("bc", sfso, null);
    }

    public static void cancelUpdateHomeUnit() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("uc", sfso, null);
    }

    public static void cancelUpdateHomeSpell() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("sc", sfso, null);
    }

    public static void cancelUpdateHomeHero() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("heroCancel", sfso, null);
    }

    public static void getHomeUnits() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("ug", sfso, null);
    }

    public static void getHomeSpells() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("sg", sfso, null);
    }

    /// <summary>
    /// Swaps the unit assigned to a building, with the unit type under "uti" and the building id
    /// under "bi". changeHero has the same shape, with the hero id under "hi".
    /// </summary>
    public static void changeUnit(int buildingID, int unitType) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("uti", unitType);
        sfso.PutInt("bi", buildingID);
        SmartFoxConnection.send ("uchange", sfso, null);
    }

    public static void changeHero(int buildingID, int heroID) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("hi", heroID);
        sfso.PutInt("bi", buildingID);
        SmartFoxConnection.send ("heroChange", sfso, null);
    }

    /// <summary>
    /// Replaces one gate building with another: the old id goes under "boi", the new id under "bi"
    /// and the level under "bl". changeTower sends the identical keys with "tchange".
    /// </summary>
    public static void changeGate(int oldBuildingID, int buildingID, int buildingLv) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("boi", oldBuildingID);
        sfso.PutInt("bi", buildingID);
        sfso.PutInt("bl", buildingLv);
        SmartFoxConnection.send ("gchange", sfso, null);
    }

    public static void changeTower(int oldBuildingID,int buildingID, int buildingLv) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("boi", oldBuildingID);
        sfso.PutInt("bi", buildingID);
        sfso.PutInt("bl", buildingLv);
        SmartFoxConnection.send ("tchange", sfso, null);
    }

    public static void getHomeHeroes() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("heroGet", sfso, null);
    }
    /// <summary>
    /// Asks for the time left until endTime. The payload carries the client's current time, the end
    /// time, and the caller's request id string passed through unchanged.
    /// </summary>
    public static void getRemainTime(string requestId, long endTime) {

        var sfso = SFSObject.NewInstance ();
        sfso.PutLong("client_time", GameUtils.getCurrentTimeJava());
        sfso.PutLong("end_time", endTime);
        sfso.PutUtfString("request_id", requestId);
        SmartFoxConnection.send ("get_remain_time", sfso, null);
    }

    /// <summary>
    /// Unlike getRemainTime, no client time is added. Only the start time under "time" and the
    /// request id are sent.
    /// </summary>
    public static void getIntervalTime(string requestId, long startTime) {

        var sfso = SFSObject.NewInstance ();
        sfso.PutLong("time", startTime);
        sfso.PutUtfString("request_id", requestId);
        SmartFoxConnection.send ("get_interval_time", sfso, null);
    }

    public static void getLeaderBoardClan() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("lcg", sfso, null);
    }

    public static void getLeaderBoardPlayer() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("top50", sfso, null);
    }
    /// <summary>
    /// Uses the same "cs" command as getClanSearchDefault, with the text under "ns". An empty
    /// string is still put and sent.
    /// </summary>
    public static void getClanSearchByName(string val) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("ns", val);
        SmartFoxConnection.send ("cs", sfso, null);
    }

    /// <summary>
    /// Reads the tag from mem, so mem must not be null. The tag goes under "u" and the new role
    /// under "role".
    /// </summary>
    public static void getClanPromoteMember(ClanMember mem, int role) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("u", mem.memberTag);
        sfso.PutInt("role", role);
        SmartFoxConnection.send ("clanPromote", sfso, null);
    }

    public static void getWorldMap() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("wg", sfso, null);
    }
    
    public static void getSingleArenaLeaderboard() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("as_leaderboard", sfso, null);
    }
    
    public static void getInbox() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("inbox_get", sfso, null);
    }

    /// <summary>
    /// Claims one inbox reward, named by the long timeID sent under "up_time".
    /// </summary>
    public static void receiveInboxReward(long timeID) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutLong("up_time", timeID);
        SmartFoxConnection.send ("inbox_reward_receive", sfso, null);
    }
    
    public static void battleScoutSingleArenaContinue() {
        var sfso = SFSObject.NewInstance();
        SmartFoxConnection.send("arena_single_continue", sfso, null);
    }
    
    /// <summary>
    /// Three methods share the "battleEnd" command. This one adds a difficulty under "difficult";
    /// the three-argument battleEnd adds "is_win"; the five-argument overload also adds "stage_id"
    /// and "puzzle_id".
    /// </summary>
    public static void battleEndSingleArena(int landID, int type, int difficult) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt(GameDefine.Land.L_ID_INT, landID);
        sfso.PutInt("type", type);
        sfso.PutInt("difficult", difficult);
        SmartFoxConnection.send ("battleEnd", sfso, null);
    }
    
    public static void battleEnd(int landID, int type, bool isWin) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt(GameDefine.Land.L_ID_INT, landID);
        sfso.PutInt("type", type);
        sfso.PutBool("is_win", isWin);
        SmartFoxConnection.send ("battleEnd", sfso, null);
    }

    /// <summary>
    /// Sends "end_revenge" with a replay object nested inside the result payload.
    /// </summary>
    public static void battleEnd4Revenge(int type, string enemyTag, bool isWin, ISFSObject originalData) {
        var sfso = SFSObject.NewInstance();
        // The inner replay object records the local player's tag, a revenge flag of 1,
        // BattleVersion.BATTLE_VERSION and "f" set to 0.
        sfso.PutUtfString("u", SmartFoxConnection.playerTag);
        sfso.PutInt("revenge", 1);
        sfso.PutInt("v", BattleVersion.BATTLE_VERSION);
        sfso.PutInt("f", 0);
        // Copies "b" as an int and "d" as a long from originalData, so originalData must not be
        // null and must hold both keys with those types.
        sfso.PutInt("b", originalData.GetInt("b"));
        sfso.PutUtfString("e_tag", enemyTag);
        // The inner "type" is always 2, whatever the caller passes. For example, type 5 gives an
        // outer "type" of 5 and an inner "type" of 2.
        sfso.PutInt("type", 2);
        sfso.PutLong("d", originalData.GetLong("d"));

        // The outer payload carries the caller's type, the enemy tag and the win flag, with the
        // inner object under "replayItem". It goes out through the two-argument send.
        SFSObject endRevengePayload = SFSObject.NewInstance();
        endRevengePayload.PutInt("type", type);
        endRevengePayload.PutUtfString("e_tag", enemyTag);
        endRevengePayload.PutBool("is_win", isWin);
        endRevengePayload.PutSFSObject("replayItem", sfso);
        SmartFoxConnection.send("end_revenge", endRevengePayload);
    }

    public static void battleEnd(int landID, int type, int stageID, int puzzleID, bool isWin) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("stage_id", stageID);
        sfso.PutInt("puzzle_id", puzzleID);
        sfso.PutInt(GameDefine.Land.L_ID_INT, landID);
        sfso.PutInt("type", type);
        sfso.PutBool("is_win", isWin);
        SmartFoxConnection.send ("battleEnd", sfso, null);
    }

    /// <summary>
    /// Scouts a land using the same land id and "type" keys as changeEnemy.
    /// </summary>
    public static void battleScout(int landID, int type) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt(GameDefine.Land.L_ID_INT, landID);
        sfso.PutInt("type", type);
        SmartFoxConnection.send ("battleScout", sfso, null);
    }

    //BUILDING GOLD & FOOD
    public static void collectFoodFromBuilding(int buildingID) {
        // Collecting from a building names it under "bi". Food and gold use separate commands,
        // "bfc" and "bgc".
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("bi", buildingID);
        SmartFoxConnection.send ("bfc", sfso, null);
    }
    
    public static void collectGoldFromBuilding(int buildingID) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("bi", buildingID);
        SmartFoxConnection.send ("bgc", sfso, null);
    }

    /// <summary>
    /// World map collection sends no target, only the command.
    /// </summary>
    public static void collectFoodFromWorld() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("wmFoodCollect", sfso, null);
    }

    public static void collectGoldFromWorld() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("wmGoldCollect", sfso, null);
    }

    //CLOUD
    public static void buyCloud(int cloudID) {
        var sfso = SFSObject.NewInstance ();
        // The cloud id goes under GameDefine.Land.L_CLOUD_ID_INT rather than a literal key.
        sfso.PutInt(GameDefine.Land.L_CLOUD_ID_INT, cloudID);
        SmartFoxConnection.send ("cloudbuy", sfso, null);
    }

    //ACHIEVEMENT
    public static void getAchievement() {
        var sfso = SFSObject.NewInstance ();
        SmartFoxConnection.send ("ag", sfso, null);
    }
    
    //ACHIEVEMENT
    public static void notifyAchievementReward(int achievementID) {
        var sfso = SFSObject.NewInstance ();
        // Sends the achievement id under "i". receiveAchievementReward uses the same key with
        // "arewardreceive".
        sfso.PutInt("i", achievementID);
        SmartFoxConnection.send ("anotify", sfso, null);
    }

    //CLAN CHAT
    public static void sendClanChat(string mes) {
        // Does nothing unless the clan room is set, so a message sent while there is no clan room
        // is dropped without any error.
        if (ClanManager.instance.clanRoom != null) {
            var sfso = SFSObject.NewInstance ();
            // The sender's nickname and clan tag are looked up at send time and travel with the
            // message under "n" and "ts".
            string userName = UserController.getUserNickname(SmartFoxConnection.getMe());
            string ts = ClanManager.instance.getClanTag();
            sfso.PutUtfString("m", mes);
            sfso.PutUtfString("n", userName);
            sfso.PutUtfString("ts", ts);
            SmartFoxConnection.send ("clan_chat", sfso, null);
        }
    }

    //GLOBAL CHAT
    public static void joinRoomGlobal() {
        // Joins the "lobby" room through the connection itself rather than
        // SmartFoxConnection.send. With no connection, the call does nothing.
        if (SmartFoxConnection.getConnection () != null) {
            JoinRoomRequest request = new JoinRoomRequest ("lobby");
            SmartFoxConnection.getConnection ().Send (request);
        }
    }
    public static void sendGlobalChat(string mes) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("m", mes);
        SmartFoxConnection.send ("global_chat", sfso, null);
    }

    /// <summary>
    /// Posts to the same "global_chat" command as sendGlobalChat but adds the clan tag under "ts".
    /// </summary>
    public static void sendMyClanCreateToGlobal(string mes, string clanTag) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("m", mes);
        sfso.PutUtfString("ts", clanTag);
        SmartFoxConnection.send ("global_chat", sfso, null);
    }

    //CLAN

    public static void createClan(string name,string desk, int type, int entry, int logo, int quota) {
        // createClan and clanProfileEdit build identical payloads: name "ns", description "ds",
        // type "ti", entry "eti", logo "li" and "quota". Only the command differs.
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("ns", name);
        sfso.PutUtfString("ds", desk);
        sfso.PutInt("ti", type);
        sfso.PutInt("eti", entry);
        sfso.PutInt("li", logo);
        sfso.PutInt("quota", quota);
        SmartFoxConnection.send ("clanCreate", sfso, null);
    }

	//CLAN
    public static void clanProfileEdit(string name, string desk, int type, int entry,  int logo,int quota) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("ns", name);
        sfso.PutUtfString("ds", desk);
        sfso.PutInt("ti", type);
        sfso.PutInt("eti", entry);
        sfso.PutInt("li", logo);
        sfso.PutInt("quota", quota);
        SmartFoxConnection.send ("clanProfileEdit", sfso, null);
    }
    
    //CLAN
    public static void clanChangeRole(int memberRole) {
        // Sends only a role value and names no member. clanChangeRoleForMember adds the member's
        // tag under "mtag" and uses its own command.
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("mrole", memberRole);
        SmartFoxConnection.send ("clanChangeRole", sfso, null);
    }
    
    public static void clanChangeRoleForMember(int memberRole, string memberTag) {
        var sfso = SFSObject.NewInstance();
        sfso.PutInt("mrole", memberRole);
        sfso.PutUtfString("mtag", memberTag);
        SmartFoxConnection.send("clanChangeRole4Member", sfso, null);
    }

    public static void clanLeave(string playerTag) {
        // Needs both a clan tag and a clan room. If either is missing, no request is sent.
        if (ClanManager.instance.haveClanTag() && ClanManager.instance.clanRoom != null) {
            var sfso = SFSObject.NewInstance ();
            sfso.PutUtfString("u", playerTag);
            SmartFoxConnection.send ("clanLeave", sfso, null);
        }
    }

    /// <summary>
    /// Refusing and accepting a join request both send the requester string under "requester". Only
    /// the command differs.
    /// </summary>
    public static void clanJoinRefuse(string request) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("requester", request);
        SmartFoxConnection.send ("clanJoinRefuse", sfso, null);
    }

    public static void clanJoinAccept(string request) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("requester", request);
        SmartFoxConnection.send ("clanJoinAccept", sfso, null);
    }

    public static void clanJoin(string clanTag) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("ts", clanTag);
        SmartFoxConnection.send ("clanJoin", sfso, null);
    }

    //CLAN
    public static void clanMember(string clanTag) {
        // Asks for the member list of the clan whose tag is sent under "ts".
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("ts", clanTag);
        SmartFoxConnection.send ("clan_get_members", sfso, null);
    }

    //CLAN
    public static void campaignStart(int campaignID) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutInt("camp_id", campaignID);
        // Takes the clan tag from the connection's MySelf user, so a live connection must exist
        // before this is called.
        string ts = UserController.getUserClanTag(SmartFoxConnection.getConnection().MySelf);
        sfso.PutUtfString("ts", ts);
        SmartFoxConnection.send ("campStart", sfso, null);
    }
    
    //CLAN
    public static void campaignReceiveReward(List<string> idReward) {
        // Copies the reward ids into an SFSArray in list order and sends it under "arr". For
        // example, ["r1","r2"] becomes a two-element array in that order. An empty list gives an
        // empty array, and a null list throws at Count.
        SFSArray sfsArray = SFSArray.NewInstance();
        for (int i = 0; i < idReward.Count; i++) {
            sfsArray.AddUtfString(idReward[i]);
        }
        var sfso = SFSObject.NewInstance ();
        sfso.PutSFSArray("arr", sfsArray);

        SmartFoxConnection.send ("receive_cam_reward", sfso, null);
    }
    
    //CLAN WAR
    public static void clanwarReceiveReward(List<string> idReward) {
        // Builds the array the same way as campaignReceiveReward but sends "receive_war_reward".
        SFSArray sfsArray = SFSArray.NewInstance();
        for (int i = 0; i < idReward.Count; i++) {
            sfsArray.AddUtfString(idReward[i]);
        }
        var sfso = SFSObject.NewInstance ();
        sfso.PutSFSArray("arr", sfsArray);
        
        SmartFoxConnection.send ("receive_war_reward", sfso, null);
    }
    
    //CLAN
    public static void campaignEndBattle(string enemyData, int landId) {
        // Sends the enemy description as one string under "enemy" and the land id under the
        // literal key "land_id". warEndBattle sends the same shape as "war_end_battle".
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("enemy", enemyData);
        sfso.PutInt("land_id", landId);
        SmartFoxConnection.send ("camp_end_battle", sfso, null);
    }
    
    //CLAN WAR
    public static void warEndBattle(string enemyData, int landId) {
        var sfso = SFSObject.NewInstance ();
        sfso.PutUtfString("enemy", enemyData);
        sfso.PutInt("land_id", landId);
        SmartFoxConnection.send ("war_end_battle", sfso, null);
    }

    //CLIENT CONTROL
    public static void leaveRoom(ISFSObject o, string userName) {
        // With no connection, nothing happens. If o carries "mks", the room is left only when that
        // value equals userName exactly: "alice" leaves for userName "alice" but not for "Alice".
        // Without "mks", the room is always left.
        if (SmartFoxConnection.getConnection() != null) {
            if (o.ContainsKey("mks")) {
                string mks = o.GetUtfString("mks");
                if (mks.Equals(userName)) {
                    SmartFoxConnection.getConnection ().Send (new LeaveRoomRequest ());
                }
            } else {
                SmartFoxConnection.getConnection ().Send (new LeaveRoomRequest ());
            }
        }
    }
    
    public static void receiveAchievementReward(int achievementID) {
        // Plays the button sound before sending. It is the only method here that does more than
        // network work.
        SoundEffectController.spawn0(SoundType.Button);
        SFSObject sfso = SFSObject.NewInstance();
        sfso.PutInt("i",achievementID);
        SmartFoxConnection.send("arewardreceive" , sfso);
    }
    public static void buyMana() {
        SFSObject sfso = SFSObject.NewInstance();
        SmartFoxConnection.send("manaBuy", sfso);
    }
    
    public static void getActivity() {
        SFSObject sfso = SFSObject.NewInstance();
        // Stamps the request with the current client time under "ct", as runeCreationCancel does.
        long currentTime = GameUtils.getCurrentTimeJava();
        sfso.PutLong("ct", currentTime);
        SmartFoxConnection.send("wmactivities", sfso);
    }
    
    public static void getLinkCode() {
        SFSObject sfso = SFSObject.NewInstance();
        // The code type depends on the running platform. Android puts "gc"; every other platform,
        // the editor included, puts "gg".
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android) {
            sfso.PutUtfString("code_type", "gc");
        } else {
            sfso.PutUtfString("code_type", "gg");
        }
        SmartFoxConnection.send("get_link_device_code", sfso);
    }
    
    public static void sendLinkCode(string str) {
        SFSObject sfso = SFSObject.NewInstance();
        sfso.PutUtfString("link_device_code", str);
        SmartFoxConnection.send("link_device", sfso);
    }


    public static void getRewardVideo() {
        // Sends the "daily_login_bonus" command with an empty payload.
        SFSObject sfso = SFSObject.NewInstance();
        SmartFoxConnection.send("daily_login_bonus", sfso);
    }

    public static void clearCache() {
        // Sends the "unlink_account" command. This method clears nothing locally.
        SFSObject sfso = SFSObject.NewInstance();
        SmartFoxConnection.send("unlink_account", sfso);
    }
    public static void getWorldchat(int bucket, int limit) {
        // The world chat request carries a bucket and a limit, sent unchanged. getClanchat sends
        // the same pair as "get_clan_chat".
        SFSObject sfso = SFSObject.NewInstance();
        sfso.PutInt("bucket", bucket);
        sfso.PutInt("limit", limit);
        SmartFoxConnection.send("get_world_chat_messages", sfso);
    }

    public static void getClanchat(int bucket, int limit) {
        SFSObject sfso = SFSObject.NewInstance();
        sfso.PutInt("bucket", bucket);
        sfso.PutInt("limit", limit);
        SmartFoxConnection.send("get_clan_chat", sfso);
    }

    public static void resTest(ISFSObject data) {
        // Forwards the caller's object unchanged as the "res_test" payload, without creating a new
        // object.
        SmartFoxConnection.send("res_test", data);
    }

    public static void buyFood() {
        var sfso = SFSObject.NewInstance();
        SmartFoxConnection.send("buy_food", sfso);
    }

    public static void connectAccount(string loginType, string id) {
        var sfso = SFSObject.NewInstance();

        // The login type and account id are both sent as strings, under "type" and "id".
        sfso.PutUtfString("type", loginType);
        sfso.PutUtfString("id", id);

        SmartFoxConnection.send("connect_account", sfso);
    }

    public static void campaignScout(int id) {
        var sfso = SFSObject.NewInstance();
        // Campaign and war scouting send only the land id, under "land_id".
        sfso.PutInt("land_id", id);
        SmartFoxConnection.send("camp_scout_battle", sfso);
    }

    public static void warScout(int id) {
        var sfso = SFSObject.NewInstance();
        sfso.PutInt("land_id", id);
        SmartFoxConnection.send("war_scout_battle", sfso);
    }

    public static void unlockEnemyOnline(string enemyTag) {
        var sfso = SFSObject.NewInstance();
        // Sends the enemy tag under "e_tag", the same key that battleEnd4Revenge uses.
        sfso.PutUtfString("e_tag", enemyTag);
        SmartFoxConnection.send("unlock_enemy_online", sfso);
    }

    public static void addTicket() {
        var sfso = SFSObject.NewInstance();
        SmartFoxConnection.send("add_ticket", sfso);
    }

    public static void getTicketStartTimer() {
        var sfso = SFSObject.NewInstance();
        SmartFoxConnection.send("get_ticket_start_time", sfso);
    }
    public static void getPromotion() {
        // Sends "claim_promotion_reward" with an empty payload.
        var sfso = SFSObject.NewInstance();
        SmartFoxConnection.send("claim_promotion_reward", sfso);
    }

    public static void mergeOldiOS(int oldUserLv) {
        // Sends the level from the old account under "old_player_level" with the "old_ios_merge"
        // command.
        var sfso = SFSObject.NewInstance();
        sfso.PutInt("old_player_level", oldUserLv);
        SmartFoxConnection.send("old_ios_merge", sfso);
    }
}
