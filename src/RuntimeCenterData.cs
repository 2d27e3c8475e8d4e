/*
 * Keeps client-wide static state: login flags, player data received as ISFSObject, chat and
 * leaderboard snapshots, and the current and previous battle adapter. Most master-data properties
 * call MasterData.getMasterData on every read. ITEM, UNIT and CAMPAIGN_ARMY instead merge several
 * tables into one object on their first read and keep it. The rune getters filter myruneData by
 * class into a new object on each call. The battle helpers build the ISFSObject handed to a
 * battle: createBattleDataForBlackFortress resolves the land's army through two master tables,
 * splits building ids out of the enemy units, adds the player's side through
 * addMyTroops2BattleData and prices the attack from USER_LEVEL.
 */
using System.Collections.Generic;

using Sfs2X.Entities;
using Sfs2X.Entities.Data;

using UnityEngine;

/// <summary>
/// Every member is static, so each value here is shared by the whole client and stays in place
/// across scene loads until something overwrites it.
/// </summary>
public class RuntimeCenterData {
    public static long clientLoginTime;
    public static bool isNewAccount, changeIP, loginByAnotherDevice, isSendMapAccount, isEarRabbitScene;
    public static SystemLanguage language = SystemLanguage.English;
    public static ISFSArray mails;
    public static ISFSObject campaignMapData, lands;
    public static ISFSObject worldChatData, clanChatData;
    public static ISFSObject myUse, myBuildingData, myheroesData, myspellData, myruneData;
    public static ISFSObject clanLeaderboard, playerLeaderboard;
    public static string newIP;
    public static bool isViewCampaignMap = true;
    public static string loginType;
    public static IBattleAdapter currentBattleAdpater;
    public static IBattleAdapter lastBattleAdapter;
    /// <summary>
    /// Caches behind ITEM and UNIT. They stay null until the first read, and nothing in this class
    /// sets them back to null, so later changes to the source tables are not seen through these two
    /// properties.
    /// </summary>
    static ISFSObject _items, _units;
    #region Update when click button
    /// <summary>
    /// Builds a new container on every read, holding the myruneData entries whose R_CLASS_INT is 1.
    /// For runes {a: class 1, b: class 2} it returns {a}. A null myruneData gives an empty object
    /// rather than null, so callers can loop over the keys without a check. Adding or removing keys
    /// in the result leaves myruneData unchanged.
    /// </summary>
    public static ISFSObject myATKRunes {
        get {
            if(myruneData == null) {
                return SFSObject.NewInstance();
            }

            var runes = SFSObject.NewInstance();
            string[] keys = myruneData.GetKeys();
            ISFSObject _data = null;
            for(int i = 0; i < keys.Length; i++) {
                _data = myruneData.GetSFSObject(keys[i]);
                int isClass = _data.GetInt(GameDefine.Rune.R_CLASS_INT);
                if(isClass == 1) {// is ATK Rune
                    // Entries keep their myruneData key, so a rune is found under the same id in
                    // the filtered result.
                    runes.PutSFSObject(keys[i], _data);
                }
            }
            return runes;
        }
    }

    /// <summary>
    /// Same scan as myATKRunes, but it keeps class 2. An entry whose class is neither 1 nor 2
    /// appears in neither result.
    /// </summary>
    public static ISFSObject myDefenseRunes {
        get {
            if(myruneData == null) {
                return SFSObject.NewInstance();
            }
            var runes = SFSObject.NewInstance();
            string[] keys = myruneData.GetKeys();
            ISFSObject _data = null;
            for(int i = 0; i < keys.Length; i++) {
                _data = myruneData.GetSFSObject(keys[i]);
                int isClass = _data.GetInt(GameDefine.Rune.R_CLASS_INT);
                if(isClass == 2) {// is Defense Rune
                    runes.PutSFSObject(keys[i], _data);
                }
            }
            return runes;
        }
    }

    /// <summary>
    /// True only for LandscapeLeft. LandscapeRight and the portrait orientations give false. The
    /// value is read live from Screen.orientation and is not stored.
    /// </summary>
    public static  bool isLandScapeLeft { get { return Screen.orientation == ScreenOrientation.LandscapeLeft; } }
    #endregion
    #region MASTER_DATA
    /// <summary>
    /// Each master-data property below calls MasterData.getMasterData on every read and keeps
    /// nothing in this class, so it returns whatever that loader holds at that moment.
    /// </summary>
    public static ISFSObject DEF_TOWER { get { return MasterData.getMasterData(MasterDataFiles.deftower); } }
    public static ISFSObject DEF_GATE { get { return MasterData.getMasterData(MasterDataFiles.defgate); } }
    public static ISFSObject TOWER { get { return MasterData.getMasterData(MasterDataFiles.tower); } }
    public static ISFSObject GATE { get { return MasterData.getMasterData(MasterDataFiles.gate); } }
    public static ISFSObject INFANTRY { get { return MasterData.getMasterData(MasterDataFiles.infantry); } }
    public static ISFSObject CALVARY { get { return MasterData.getMasterData(MasterDataFiles.cavalry); } }
    public static ISFSObject SUPPORTER { get { return MasterData.getMasterData(MasterDataFiles.supporter); } }
    public static ISFSObject SKIRMISHER { get { return MasterData.getMasterData(MasterDataFiles.skirmisher); } }
    public static ISFSObject SKILL { get { return MasterData.getMasterData(MasterDataFiles.skill); } }
    public static ISFSObject HERO { get { return MasterData.getMasterData(MasterDataFiles.hero); } }
    /// <summary>
    /// The private equipment tables are read here only by ITEM. The SKIRMISHER ones read the
    /// *_reaper entries of MasterDataFiles.
    /// </summary>
    private static ISFSObject WEAPON_INFANTRY { get { return MasterData.getMasterData(MasterDataFiles.weapon_infantry); } }
    private static ISFSObject ACCESSORY_INFANTRY { get { return MasterData.getMasterData(MasterDataFiles.accessory_infantry); } }
    private static ISFSObject HELMET_INFANTRY { get { return MasterData.getMasterData(MasterDataFiles.helmet_infantry); } }
    private static ISFSObject ARMOR_INFANTRY { get { return MasterData.getMasterData(MasterDataFiles.armor_infantry); } }
    private static ISFSObject WEAPON_CAVALRY { get { return MasterData.getMasterData(MasterDataFiles.weapon_cavalry); } }
    private static ISFSObject ACCESSORY_CAVALRY { get { return MasterData.getMasterData(MasterDataFiles.accessory_cavalry); } }
    private static ISFSObject HELMET_CAVALRY { get { return MasterData.getMasterData(MasterDataFiles.helmet_cavalry); } }
    private static ISFSObject ARMOR_CAVALRY { get { return MasterData.getMasterData(MasterDataFiles.armor_cavalry); } }
    private static ISFSObject WEAPON_SKIRMISHER { get { return MasterData.getMasterData(MasterDataFiles.weapon_reaper); } }
    private static ISFSObject ACCESSORY_SKIRMISHER { get { return MasterData.getMasterData(MasterDataFiles.accessory_reaper); } }
    private static ISFSObject HELMET_SKIRMISHER { get { return MasterData.getMasterData(MasterDataFiles.helmet_reaper); } }
    private static ISFSObject ARMOR_SKIRMISHER { get { return MasterData.getMasterData(MasterDataFiles.armor_reaper); } }
    private static ISFSObject WEAPON_SUPPORTER { get { return MasterData.getMasterData(MasterDataFiles.weapon_supporter); } }
    private static ISFSObject ACCESSORY_SUPPORTER { get { return MasterData.getMasterData(MasterDataFiles.accessory_supporter); } }
    private static ISFSObject HELMET_SUPPORTER { get { return MasterData.getMasterData(MasterDataFiles.helmet_supporter); } }
    private static ISFSObject ARMOR_SUPPORTER { get { return MasterData.getMasterData(MasterDataFiles.armor_supporter); } }
    public static ISFSObject DEFENSE_REWARDS { get { return MasterData.getMasterData(MasterDataFiles.defense_rewards); } }
    public static ISFSObject NOTIFICATION { get { return MasterData.getMasterData(MasterDataFiles.notification); } }
    /// <summary>
    /// On its first read, merges all sixteen equipment tables into one object: weapon, accessory,
    /// helmet and armor for cavalry, infantry, supporter and skirmisher. If two tables share a key,
    /// which entry survives depends on mergeSFSObject and on this call order.
    /// </summary>
    public static ISFSObject ITEM
    {
        get {
            // _items is assigned before the merges run, so whatever they produce on the first read
            // is what every later read returns.
            if(_items == null) {
                _items = SFSObject.NewInstance();

                GameUtils.mergeSFSObject(WEAPON_CAVALRY, _items);
                GameUtils.mergeSFSObject(ACCESSORY_CAVALRY, _items);
                GameUtils.mergeSFSObject(HELMET_CAVALRY, _items);
                GameUtils.mergeSFSObject(ARMOR_CAVALRY, _items);
                GameUtils.mergeSFSObject(WEAPON_INFANTRY, _items);
                GameUtils.mergeSFSObject(ACCESSORY_INFANTRY, _items);
                GameUtils.mergeSFSObject(HELMET_INFANTRY, _items);
                GameUtils.mergeSFSObject(ARMOR_INFANTRY, _items);
                GameUtils.mergeSFSObject(WEAPON_SUPPORTER, _items);
                GameUtils.mergeSFSObject(ACCESSORY_SUPPORTER, _items);
                GameUtils.mergeSFSObject(HELMET_SUPPORTER, _items);
                GameUtils.mergeSFSObject(ARMOR_SUPPORTER, _items);
                GameUtils.mergeSFSObject(WEAPON_SKIRMISHER, _items);
                GameUtils.mergeSFSObject(ACCESSORY_SKIRMISHER, _items);
                GameUtils.mergeSFSObject(HELMET_SKIRMISHER, _items);
                GameUtils.mergeSFSObject(ARMOR_SKIRMISHER, _items);
            }
            return _items;
        }
    }
    public static ISFSObject BUILD_LIMIT { get { return MasterData.getMasterData(MasterDataFiles.buildlimit); } }
    public static ISFSObject USER_LEVEL { get { return MasterData.getMasterData(MasterDataFiles.userlevel); } }
    public static ISFSObject VILLAGE { get { return MasterData.getMasterData(MasterDataFiles.village); } }
    public static ISFSObject MATERIAL_NPC { get { return MasterData.getMasterData(MasterDataFiles.materialnpc); } }
    public static ISFSObject DRTERROR { get { return MasterData.getMasterData(MasterDataFiles.drterror); } }
    public static ISFSObject INVASION { get { return MasterData.getMasterData(MasterDataFiles.invasion); } }
    public static ISFSObject BLACKKNIGHT { get { return MasterData.getMasterData(MasterDataFiles.blackknight); } }
    public static ISFSObject BLACKFORTRESS { get { return MasterData.getMasterData(MasterDataFiles.blackfortress); } }
    public static ISFSObject BLACKFORTRESS_ARMY_DATA { get { return MasterData.getMasterData(MasterDataFiles.blackfortressarmydata); } }
    public static ISFSObject BOT_ARMY2 { get { return MasterData.getMasterData(MasterDataFiles.bothq2); } }
    public static ISFSObject BOT_ARMY3 { get { return MasterData.getMasterData(MasterDataFiles.bothq3); } }
    public static ISFSObject BOT_ARMY4 { get { return MasterData.getMasterData(MasterDataFiles.bothq4); } }
    public static ISFSObject BOT_ARMY5 { get { return MasterData.getMasterData(MasterDataFiles.bothq5); } }
    public static ISFSObject BOT_ARMY6 { get { return MasterData.getMasterData(MasterDataFiles.bothq6); } }
    public static ISFSObject BOT_ARMY7 { get { return MasterData.getMasterData(MasterDataFiles.bothq7); } }
    public static ISFSObject BOT_ARMY8 { get { return MasterData.getMasterData(MasterDataFiles.bothq8); } }
    public static ISFSObject BOT_ARMY9 { get { return MasterData.getMasterData(MasterDataFiles.bothq9); } }
    public static ISFSObject BOT_ARMY10 { get { return MasterData.getMasterData(MasterDataFiles.bothq10); } }
    public static ISFSObject BOT_ARMY11 { get { return MasterData.getMasterData(MasterDataFiles.bothq11); } }
    public static ISFSObject BOT_ARMY12 { get { return MasterData.getMasterData(MasterDataFiles.bothq12); } }
    public static ISFSObject BOT_ARMY13 { get { return MasterData.getMasterData(MasterDataFiles.bothq13); } }
    public static ISFSObject BOT_ARMY14 { get { return MasterData.getMasterData(MasterDataFiles.bothq14); } }
    public static ISFSObject BOT_ARMY15 { get { return MasterData.getMasterData(MasterDataFiles.bothq15); } }
    public static ISFSObject BOT_ARMY16 { get { return MasterData.getMasterData(MasterDataFiles.bothq16); } }
    public static ISFSObject BOT_ARMY17 { get { return MasterData.getMasterData(MasterDataFiles.bothq17); } }
    public static ISFSObject BOT_ARMY18 { get { return MasterData.getMasterData(MasterDataFiles.bothq18); } }
    public static ISFSObject SPELL { get { return MasterData.getMasterData(MasterDataFiles.spell); } }
    public static ISFSObject HQ { get { return MasterData.getMasterData(MasterDataFiles.hq); } }
    public static ISFSObject FORGE { get { return MasterData.getMasterData(MasterDataFiles.forge); } }
    public static ISFSObject RADAR { get { return MasterData.getMasterData(MasterDataFiles.radar); } }
    public static ISFSObject BARRACK { get { return MasterData.getMasterData(MasterDataFiles.barrack); } }
    public static ISFSObject DEF_CAMP { get { return MasterData.getMasterData(MasterDataFiles.defcamp); } }
    public static ISFSObject VAULT { get { return MasterData.getMasterData(MasterDataFiles.vault); } }
    public static ISFSObject GOLDMINE { get { return MasterData.getMasterData(MasterDataFiles.goldmine); } }
    public static ISFSObject WHEATFIELD { get { return MasterData.getMasterData(MasterDataFiles.wheatfield); } }
    public static ISFSObject GOLD_STORAGE { get { return MasterData.getMasterData(MasterDataFiles.goldstorage); } }
    public static ISFSObject FOOD_STORAGE { get { return MasterData.getMasterData(MasterDataFiles.foodstorage); } }
    public static ISFSObject COLOSSUS { get { return MasterData.getMasterData(MasterDataFiles.sculptor); } }
    public static ISFSObject ACADEMY { get { return MasterData.getMasterData(MasterDataFiles.academy); } }
    public static ISFSObject GUNSHIP { get { return MasterData.getMasterData(MasterDataFiles.gunship); } }
    public static ISFSObject ACHIEVEMENT { get { return MasterData.getMasterData(MasterDataFiles.achievement); } }
    /// <summary>
    /// Merges the four troop tables into one object on the first read and caches it, with the same
    /// pattern and caveats as ITEM.
    /// </summary>
    public static ISFSObject UNIT
    {
        get {
            if(_units == null) {
                _units = SFSObject.NewInstance();
                GameUtils.mergeSFSObject(INFANTRY, _units);
                GameUtils.mergeSFSObject(SUPPORTER, _units);
                GameUtils.mergeSFSObject(SKIRMISHER, _units);
                GameUtils.mergeSFSObject(CALVARY, _units);
            }
            return _units;
        }
    }

    public static ISFSObject TROOP_UPGRADE { get { return MasterData.getMasterData(MasterDataFiles.troopupgrade); } }
    public static ISFSObject BATTLE_CONSTANT { get { return MasterData.getMasterData(MasterDataFiles.battleconstant); } }
    public static ISFSObject CHEST { get { return MasterData.getMasterData(MasterDataFiles.chest); } }
    public static ISFSObject UNLOCK_CLOUD { get { return MasterData.getMasterData(MasterDataFiles.unlockcloud); } }
    public static ISFSObject PUZZLE_LIST { get { return MasterData.getMasterData(MasterDataFiles.puzzlelist); } }
    public static ISFSObject TRAINING_PUZZLE { get { return MasterData.getMasterData(MasterDataFiles.trainingpuzzle); } }
    public static ISFSObject TRAINING_TIPS { get { return MasterData.getMasterData(MasterDataFiles.trainingcamptips); } }
    public static ISFSObject BLACKPORTAL_ARMY { get { return MasterData.getMasterData(MasterDataFiles.blackportalarmy); } }
    public static ISFSObject MATERIAL_ARMY { get { return MasterData.getMasterData(MasterDataFiles.materialarmy); } }
    public static ISFSObject SERVER_MAIL {
        get { return MasterData.getMasterData(MasterDataFiles.servermail); }
    }
    public static ISFSObject CAMPAIGN_REWARD {
        get { return MasterData.getMasterData(MasterDataFiles.campaignreward); }
    }
    
    public static ISFSObject CHEST_REWARD {
        get { return MasterData.getMasterData(MasterDataFiles.chestreward); }
    }

    /// <summary>
    /// Unlike the surrounding properties, these four are plain fields and are not read from
    /// MasterData here. They are null until something assigns them.
    /// </summary>
    public static ISFSObject DAILY_BONUS;
    public static ISFSObject MAIN_QUEST;
    public static ISFSObject SIDE_QUEST;
    public static ISFSObject ACTIVITY;
    public static ISFSObject CAMPAIGN_LIST { get { return MasterData.getMasterData(MasterDataFiles.campaignlist); } }
    static ISFSObject _campaignArmy;
    /// <summary>
    /// Merges the ten campaign army tables into one object and caches it in _campaignArmy after the
    /// first read. Each CAMPAIGN_ARMYn below can still be read on its own and is fetched fresh
    /// every time.
    /// </summary>
    public static ISFSObject CAMPAIGN_ARMY {
        get {
            if(_campaignArmy == null) {
                _campaignArmy = SFSObject.NewInstance();
                GameUtils.mergeSFSObject(CAMPAIGN_ARMY1, _campaignArmy);
                GameUtils.mergeSFSObject(CAMPAIGN_ARMY2, _campaignArmy);
                GameUtils.mergeSFSObject(CAMPAIGN_ARMY3, _campaignArmy);
                GameUtils.mergeSFSObject(CAMPAIGN_ARMY4, _campaignArmy);
                GameUtils.mergeSFSObject(CAMPAIGN_ARMY5, _campaignArmy);
                GameUtils.mergeSFSObject(CAMPAIGN_ARMY6, _campaignArmy);
                GameUtils.mergeSFSObject(CAMPAIGN_ARMY7, _campaignArmy);
                GameUtils.mergeSFSObject(CAMPAIGN_ARMY8, _campaignArmy);
                GameUtils.mergeSFSObject(CAMPAIGN_ARMY9, _campaignArmy);
                GameUtils.mergeSFSObject(CAMPAIGN_ARMY10, _campaignArmy);
            }
            return _campaignArmy;
        }
    }
    public static ISFSObject CAMPAIGN_ARMY1 { get { return MasterData.getMasterData(MasterDataFiles.campaignarmy1); } }
    public static ISFSObject CAMPAIGN_ARMY2 { get { return MasterData.getMasterData(MasterDataFiles.campaignarmy2); } }
    public static ISFSObject CAMPAIGN_ARMY3 { get { return MasterData.getMasterData(MasterDataFiles.campaignarmy3); } }
    public static ISFSObject CAMPAIGN_ARMY4 { get { return MasterData.getMasterData(MasterDataFiles.campaignarmy4); } }
    public static ISFSObject CAMPAIGN_ARMY5 { get { return MasterData.getMasterData(MasterDataFiles.campaignarmy5); } }
    public static ISFSObject CAMPAIGN_ARMY6 { get { return MasterData.getMasterData(MasterDataFiles.campaignarmy6); } }
    public static ISFSObject CAMPAIGN_ARMY7 { get { return MasterData.getMasterData(MasterDataFiles.campaignarmy7); } }
    public static ISFSObject CAMPAIGN_ARMY8 { get { return MasterData.getMasterData(MasterDataFiles.campaignarmy8); } }
    public static ISFSObject CAMPAIGN_ARMY9 { get { return MasterData.getMasterData(MasterDataFiles.campaignarmy9); } }
    public static ISFSObject CAMPAIGN_ARMY10 { get { return MasterData.getMasterData(MasterDataFiles.campaignarmy10); } }
    public static ISFSObject RUNE_LIST { get { return MasterData.getMasterData(MasterDataFiles.runelist); } }
    public static ISFSObject GEM { get { return MasterData.getMasterData(MasterDataFiles.gem); } }
    public static ISFSObject EVENT_REWARD { get { return MasterData.getMasterData(MasterDataFiles.event_reward); } }
    public static ISFSObject CLAN_WAR { get { return MasterData.getMasterData(MasterDataFiles.clanwar); } }
    public static ISFSObject CLAN_WAR_LIST { get { return MasterData.getMasterData(MasterDataFiles.clanwarlist); } }
    #endregion

    /// <summary>
    /// Adds the player's side to a battle object according to its int "type", which must be set
    /// before the call. Type 5 writes UnitBattleData's right side and defense building ids into
    /// o_unit and o_buildings. Any other type writes the left side and the heroes into m_unit and
    /// m_hero, so type 3 from createBattleDataForBlackFortress takes the second branch.
    /// </summary>
    public static void addMyTroops2BattleData(ISFSObject battleData) {
        int battleType = battleData.GetInt("type");
        if(battleType == 5) {
            battleData.PutSFSObject("o_unit", UnitBattleData.getRight());
            battleData.PutIntArray("o_buildings", UnitBattleData.getDefBuildingIDs());
        }
        else {
            battleData.PutSFSObject("m_unit", UnitBattleData.getLeft());
            battleData.PutSFSObject("m_hero", UnitBattleData.getHeroes());
        }
        // The spell key is written only when UnitBattleData holds at least one spell, so readers
        // must handle its absence.
        ISFSObject spells = UnitBattleData.getSpell();
        if(spells.GetKeys().Length > 0) {
            battleData.PutSFSObject("spell", spells);
        }
    }

    public static ISFSObject createEnvironment() {

        // Picks one of six places with equal chance. Random.Range with int arguments excludes the
        // upper bound, so place runs from 1 to 6, and 6 falls through to the default Forest. The
        // condition is always None.
        int place = Random.Range(1, 7);
        switch(place) {
            case 1:
            return createBattleEnvironment(BattlePlace.Swamp, BattleCondition.None);
            case 2:
            return createBattleEnvironment(BattlePlace.ElfForest, BattleCondition.None);
            case 3:
            return createBattleEnvironment(BattlePlace.Winter, BattleCondition.None);
            case 4:
            return createBattleEnvironment(BattlePlace.Desert, BattleCondition.None);
            case 5:
            return createBattleEnvironment(BattlePlace.Tomb, BattleCondition.None);
            default:
            return createBattleEnvironment(BattlePlace.Forest, BattleCondition.None);
        }
    }

    /// <summary>
    /// Stores the enum names as strings through ToString: for example, BattlePlace.Desert becomes
    /// "Desert". Readers therefore see names, not numbers.
    /// </summary>
    public static ISFSObject createBattleEnvironment(BattlePlace place, BattleCondition condition) {
        ISFSObject env = SFSObject.NewInstance();
        env.PutUtfString("place", place.ToString());
        env.PutUtfString("condition", condition.ToString());
        return env;
    }

    /// <summary>
    /// Builds the battle object for attacking a black fortress land. landId selects the
    /// BLACKFORTRESS entry, whose army_id selects a BLACKFORTRESS_ARMY_DATA entry. That entry's
    /// "data" object holds the enemy units under "unit" and hero arrays under its other keys.
    /// </summary>
    public static ISFSObject createBattleDataForBlackFortress(int landId, ISFSObject reward, ISFSObject landData) {
        ISFSObject object_data = BLACKFORTRESS.GetSFSObject(landId.ToString());
        int army_id = object_data.GetInt("army_id");
        ISFSObject _d = BLACKFORTRESS_ARMY_DATA.GetSFSObject(army_id.ToString());
        ISFSObject _data = _d.GetSFSObject("data");

        // Round-tripping through JSON gives an independent object, so removing building keys from
        // rightTroop below does not alter the master table.
        ISFSObject rightTroop = SFSObject.NewFromJsonData(_data.GetSFSObject("unit").ToJson());
        ISFSObject rightHeroes = getRightHeroes(_data);

        ISFSObject battleData = SFSObject.NewInstance();
        battleData.PutSFSObject("reward", reward);
        // "type" must already be 3 when addMyTroops2BattleData reads it, which places the player's
        // troops in m_unit and m_hero.
        battleData.PutInt("type", 3);
        addMyTroops2BattleData(battleData);
        battleData.PutSFSObject("o_hero", rightHeroes);
        // getRightBuildingIDs removes building keys from rightTroop as it collects them, so
        // o_unit, put next, holds only the remaining units.
        battleData.PutIntArray("o_buildings", getRightBuildingIDs(ref rightTroop));
        battleData.PutSFSObject("o_unit", rightTroop);
        battleData.PutInt(GameDefine.Land.L_ID_INT, landId);
        battleData.PutUtfString("back", BackToSceneType.world.ToString());
        battleData.PutInt("type", 3);
        battleData.PutSFSObject("land_data", landData);
        battleData.PutInt("attack", 0);
        // Cost to attack
        User me = SmartFoxConnection.getMe();
        // The attack cost comes from the player's level. At level 7 it reads
        // USER_LEVEL["7"].attack_cost and stores it as start_cost, with start_cost_type food.
        int lv = UserController.getUserLevel(me).GetInt("lv");
        ISFSObject dataUserLevel = RuntimeCenterData.USER_LEVEL.GetSFSObject(lv.ToString());
        int cost_attack_bf = dataUserLevel.GetInt("attack_cost");

        battleData.PutInt("start_cost", cost_attack_bf);
        battleData.PutUtfString("start_cost_type", ResourceType.food.ToString());
        return battleData;
    }

    /// <summary>
    /// Collects enemy entries whose UnitManager type is 51 to 54 or 61 to 64, marked as defense and
    /// resource, and removes them from units. For keys {"101","205"} where only 205 has type 52, it
    /// returns [205] and units keeps "101". The keys are captured before the loop, so removing
    /// elements does not disturb the iteration. Every key must parse as an int, or int.Parse
    /// throws.
    /// </summary>
    static int[] getRightBuildingIDs(ref ISFSObject units) {
        string[] keys = units.GetKeys();
        string key = string.Empty;
        int type = 0;
        List<int> list = new List<int>();
        for(int i = 0; i < keys.Length; i++) {//update units
            key = keys[i];
            // Each key is a unit id, and its type decides whether the entry counts as a building.
            type = UnitManager.getType(int.Parse(key));
            if(type == 54 || type == 52 || type == 51 || type == 53 ||//Defense
                type == 63 || type == 61 || type == 64 || type == 62) {// Resource
                list.Add(int.Parse(key));
                units.RemoveElement(key);
            }
        }
        return list.ToArray();
    }

    /// <summary>
    /// Treats every key of the army data other than "unit" as a hero id and copies its int array
    /// into a new object, giving one entry per hero key.
    /// </summary>
    static ISFSObject getRightHeroes(ISFSObject troop) {
        string[] keys = troop.GetKeys();
        string key = string.Empty;
        ISFSObject heros = SFSObject.NewInstance();
        for(int i = 0; i < keys.Length; i++) {
            key = keys[i];
            // For data {"unit": {...}, "12": [...]}, the result is {"12": [...]}.
            if(!key.Equals("unit")) {//is hero id data
                heros.PutIntArray(key, troop.GetIntArray(key));
            }
        }
        return heros;
    }
}
