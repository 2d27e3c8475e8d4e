/*
 * Wraps a battle's SFS object in typed read-only properties keyed by BattleDataParams, builds such
 * objects with a fluent Builder, and adapts them to BaseBattleAdapter. ServerBaseBattleDataAdapter
 * hands the raw object to the base constructor, stores the wrapper and then calls init(). Its
 * overrides copy the player's unit, hero and building groups from the wrapper and merge the four
 * per-type groups into combined objects. The Builder writes every value into one SFSObject, and
 * most object setters skip null so absent groups stay absent. build wraps that object without
 * copying, so the builder and the built BattleData share it.
 */
using Sfs2X.Entities.Data;

namespace TorlaLia
{
    /// <summary>
    /// Supplies the player-side fields and warship entries of the base adapter from a BattleData.
    /// The base receives the raw object and false.
    /// </summary>
    public class ServerBaseBattleDataAdapter : BaseBattleAdapter
    {
        /// <summary>
        /// Set once in the constructor so the overrides below can use the typed getters instead of
        /// raw keys.
        /// </summary>
        public BattleData battleDataWrapper { get; private set; }

        public ServerBaseBattleDataAdapter(BattleData battleData)
            : base(battleData.rawBattleData, false)
        {
            // The wrapper is assigned before init() runs, so any override reached during init
            // finds battleDataWrapper already set. Swapping these two lines would leave it null
            // there.
            this.battleDataWrapper = battleData;
            init();
        }

        /// <summary>
        /// Copies the four per-type unit groups into the base fields, then builds playerUnits as a
        /// new object holding their union. A fresh SFSObject is the merge target on each call, so
        /// the per-type groups themselves are never written to. A null group is skipped by the
        /// merge.
        /// </summary>
        public override void initPlayerUnitData()
        {
			playerInfantry = this.battleDataWrapper.playerInfantry;
			playerSupporter = this.battleDataWrapper.playerSupporter;
			playerSkirmisher = this.battleDataWrapper.playerSkirmisher;
			playerCavalry = this.battleDataWrapper.playerCavalry;
			playerUnits = SFSObject.NewInstance();
			// Order matters on duplicate keys, because a later group replaces an earlier one. If
			// infantry and cavalry both hold key "12", the cavalry value is the one kept.
			playerUnits = mergeSFSObject(playerUnits, playerInfantry);
			playerUnits = mergeSFSObject(playerUnits, playerSupporter);
			playerUnits = mergeSFSObject(playerUnits, playerSkirmisher);
			playerUnits = mergeSFSObject(playerUnits, playerCavalry);
        }

        /// <summary>
        /// Copies every key of more into root, overwriting entries that share a key, and returns
        /// the same root instance. For example, root {a:1} merged with more {a:2,b:3} becomes
        /// {a:2,b:3}. A null more returns root unchanged.
        /// </summary>
        ISFSObject mergeSFSObject(ISFSObject root, ISFSObject more)
        {
        	if (more == null) {
        		return root;
        	}
        	string[] allKey = more.GetKeys();
        	foreach (string key in allKey) {
        		root.Put(key, more.GetData(key));
        	}
        	return root;
        }

        /// <summary>
        /// Same merge as for units, applied to the four hero groups. Later groups overwrite earlier
        /// ones on a key clash.
        /// </summary>
        public override void initPlayerHeroData()
        {
			playerInfantryHeroes = this.battleDataWrapper.playerHeroInfantry;
			playerSupporterHeroes = this.battleDataWrapper.playerHeroSupporter;
			playerSkirmisherHeroes = this.battleDataWrapper.playerHeroSkirmisher;
			playerCavalryHeroes = this.battleDataWrapper.playerHeroCavalry;
			playerHeroes = SFSObject.NewInstance();
			playerHeroes = mergeSFSObject(playerHeroes, playerInfantryHeroes);
			playerHeroes = mergeSFSObject(playerHeroes, playerSupporterHeroes);
			playerHeroes = mergeSFSObject(playerHeroes, playerSkirmisherHeroes);
			playerHeroes = mergeSFSObject(playerHeroes, playerCavalryHeroes);
        }

        /// <summary>
        /// Gate and tower are passed through as they are, with no merge.
        /// </summary>
        public override void initPlayerBuildingData()
        {
			playerGate = this.battleDataWrapper.playerGate;
			playerTower = this.battleDataWrapper.playerTower;
        }

        /// <summary>
        /// Looks up the stored entry under the building id's decimal string, so id 7 reads key "7".
        /// If the warships object or that key is missing, it builds a default entry instead.
        /// </summary>
        public override ISFSObject getWarShipData(int buildingId)
        {
            if (battleDataWrapper.warships != null && battleDataWrapper.warships.ContainsKey(buildingId.ToString()))
            {
                return battleDataWrapper.warships.GetSFSObject(buildingId.ToString());
            }

            // The default is never written back into warships. Each call for a missing id
            // therefore returns a new object, with bi set to the id, bl 1, bs 0 and bc taken fresh
            // from GameUtils.getCurrentTimeJava().
            var warShip = SFSObject.NewInstance();
            warShip.PutInt("bi", buildingId);
            warShip.PutInt("bl", 1);
            warShip.PutInt("bs", 0);
            warShip.PutLong("bc", GameUtils.getCurrentTimeJava());

            return warShip;
        }
	    
    }

    /// <summary>
    /// Holds the string keys shared by the BattleData getters and the Builder setters. A value
    /// written by one side is read by the other only when both use the same constant.
    /// </summary>
    public class BattleDataParams
    {

        public const string ATTACKER_TAG = "attackerTag";
        public const string ATTACKER_NAME = "attackerName";
        public const string ATTACKER_LEVEL = "attackerLevel";
        public const string LAND_ID_INT = "i";
        public const string OPPONENT_TAG_STRING = "e_tag"; 
        public const string OPPONENT_NAME_STRING = "name";  
        public const string OPPONENT_LV_INT = "lv"; 
        public const string BATTLE_TYPE_INT = "type";

        public const string PLAYER_INFANTRY = "playerInfantry";
        public const string PLAYER_SKIRMISHER = "playerSkirmisher";
        public const string PLAYER_SUPPORTER = "playerSupporter";
        public const string PLAYER_CAVALRY = "playerCavalry";

        public const string PLAYER_HERO_INFANTRY = "heroInfantry";
        public const string PLAYER_HERO_SKIRMISHER = "heroSkirmisher";
        public const string PLAYER_HERO_SUPPORTER = "heroSupporter";
        public const string PLAYER_HERO_CAVALRY = "heroCavalry";
        public const string PLAYER_GATE = "playerGate";
        public const string PLAYER_TOWER = "playerTower";

        /// <summary>
        /// The left keys are the side that saveReplay marks as the player's with
        /// withPlayerSide(true). There, the left units and heroes come from what was actually in
        /// battle.
        /// </summary>
        public const string LEFT_UNITS_SFSOBJECT = "m_unit";
        public const string RIGHT_UNITS_SFSOBJECT = "o_unit";
        public const string LEFT_HEROES_SFSOBJECT = "m_hero";
        public const string RIGHT_HEROES_SFSOBJECT = "o_hero";
        
        public const string LEFT_RUNES_SFSOBJECT = "m_runes";
        public const string RIGHT_RUNES_SFSOBJECT = "o_runes";

        public const string LEFT_BUILDING_INT_ARRAY = "m_buildings";
        public const string RIGHT_BUILDING_INT_ARRAY = "o_buildings";

        public const string WARSHIP_DATA_SFSOBJECT = "warships";

        public const string GATE_HEALTH = "gateHealth";

        public const string REWARD_SFSOBJECT = "reward";
        /// <summary>
        /// SPELL_SFSOBJECT is the key that withLeftSpells writes and the spell getter reads. No
        /// right-side spell key exists.
        /// </summary>
        public const string SPELL_SFSOBJECT = "spell";

        public const string START_COST_INT = "start_cost";
        public const string START_COST_TYPE_STRING = "start_cost_type";
        public const string BACK_TO_SCENE_STRING = "back";
        public const string TIP_IDS = "tips_id";
        /// <summary>
        /// MORE_DATA, the random-data and user-action keys and PLAYER_SIDE are written by the
        /// Builder, but BattleData has no getter for them.
        /// </summary>
        public const string MORE_DATA = "moreData";

        public const string BATTLE_RANDOM_SFSOBJECT = "random_data";
        public const string BATTLE_USER_ACTION_SFSARRAY = "user_action_data";

        public const string PLAYER_SIDE = "player_side";
        public const string RESULT_BOOL = "result";
    }

    /// <summary>
    /// Read-only typed view over an SFS object. Every getter reads the raw object on each call with
    /// no caching, so later changes to rawBattleData show through.
    /// </summary>
    public class BattleData
    {

        public ISFSObject rawBattleData { get; private set;}
        /// <summary>
        /// Stores the reference it is given, not a copy. Builder.build passes in its own working
        /// object.
        /// </summary>
        public BattleData(ISFSObject rawBattleData)
        {
            this.rawBattleData = rawBattleData;
        }

        public string attackerTag { get { return rawBattleData.GetUtfString(BattleDataParams.ATTACKER_TAG);}}

        public string attackerName { get { return rawBattleData.GetUtfString(BattleDataParams.ATTACKER_NAME);}}

        public int attackerLevel { get { return rawBattleData.GetInt(BattleDataParams.ATTACKER_LEVEL);}}

        public int landId { get { return rawBattleData.GetInt(BattleDataParams.LAND_ID_INT);}}

        public string opponentTag { get { return rawBattleData.GetUtfString(BattleDataParams.OPPONENT_TAG_STRING);}}

        public string opponentName { get { return rawBattleData.GetUtfString(BattleDataParams.OPPONENT_NAME_STRING);}}

        public int opponentLevel { get { return rawBattleData.GetInt(BattleDataParams.OPPONENT_LV_INT);}}

        public int battleType { get { return rawBattleData.GetInt(BattleDataParams.BATTLE_TYPE_INT);}}

        /// <summary>
        /// ServerBaseBattleDataAdapter sends these group objects through mergeSFSObject, which
        /// skips any that are null.
        /// </summary>
        public ISFSObject playerInfantry {
            get { return rawBattleData.GetSFSObject (BattleDataParams.PLAYER_INFANTRY); }
        }

        public ISFSObject playerSkirmisher {
            get { return rawBattleData.GetSFSObject (BattleDataParams.PLAYER_SKIRMISHER); }
        }

        public ISFSObject playerSupporter {
            get { return rawBattleData.GetSFSObject (BattleDataParams.PLAYER_SUPPORTER); }
        }

        public ISFSObject playerCavalry {
            get { return rawBattleData.GetSFSObject (BattleDataParams.PLAYER_CAVALRY); }
        }

        public ISFSObject playerHeroInfantry {
            get { return rawBattleData.GetSFSObject (BattleDataParams.PLAYER_HERO_INFANTRY); }
        }

        public ISFSObject playerHeroSkirmisher {
            get { return rawBattleData.GetSFSObject (BattleDataParams.PLAYER_HERO_SKIRMISHER); }
        }

        public ISFSObject playerHeroSupporter {
            get { return rawBattleData.GetSFSObject (BattleDataParams.PLAYER_HERO_SUPPORTER); }
        }

        public ISFSObject playerHeroCavalry {
            get { return rawBattleData.GetSFSObject (BattleDataParams.PLAYER_HERO_CAVALRY); }
        }

        public ISFSObject playerGate
        {
            get
            {
                return rawBattleData.GetSFSObject(BattleDataParams.PLAYER_GATE);
            }
        }

        public ISFSObject playerTower
        {	get 
            {
                return rawBattleData.GetSFSObject(BattleDataParams.PLAYER_TOWER);
            }
        }

        /// <summary>
        /// In replays saved by ServerBattleDataAdapter, this holds the player's units in battle
        /// rather than the original groups.
        /// </summary>
        public ISFSObject leftUnits
        {
            get
            {
                return rawBattleData.GetSFSObject(BattleDataParams.LEFT_UNITS_SFSOBJECT);
            }
        }
        public ISFSObject leftHeroes
        {
            get
            {
                return rawBattleData.GetSFSObject(BattleDataParams.LEFT_HEROES_SFSOBJECT);
            }
        }
        public ISFSObject leftRunes
        {
            get{
                return rawBattleData.GetSFSObject(BattleDataParams.LEFT_RUNES_SFSOBJECT);
            }
        }

        public ISFSObject rightUnits
        {
            get
            {
                return rawBattleData.GetSFSObject(BattleDataParams.RIGHT_UNITS_SFSOBJECT);
            }
        }
        public ISFSObject rightHeroes
        {
            get
            {
                return rawBattleData.GetSFSObject(BattleDataParams.RIGHT_HEROES_SFSOBJECT);
            }
        }

        /// <summary>
        /// Int array of the right side's buildings, as written by witRightBuildings.
        /// </summary>
        public int[] rightBuildings {
            get
            {
                return rawBattleData.GetIntArray(BattleDataParams.RIGHT_BUILDING_INT_ARRAY);
            }
        }

        public ISFSObject warships {
            get
            {
                return rawBattleData.GetSFSObject(BattleDataParams.WARSHIP_DATA_SFSOBJECT);
            }
        }

        public int gateHealth { get { return rawBattleData.GetInt(BattleDataParams.GATE_HEALTH); } }

        public ISFSObject rightRunes
        {
            get{
                return rawBattleData.GetSFSObject(BattleDataParams.RIGHT_RUNES_SFSOBJECT);
            }
        }

        public ISFSObject reward { 
            get {
                return rawBattleData.GetSFSObject(BattleDataParams.REWARD_SFSOBJECT);
            }
        }
        public ISFSObject spell { 
            get {
                return rawBattleData.GetSFSObject(BattleDataParams.SPELL_SFSOBJECT);
            }
        }

        public int battleCost { get { return rawBattleData.GetInt(BattleDataParams.START_COST_INT);}}
        public string battleCostType { get { return rawBattleData.GetUtfString(BattleDataParams.START_COST_TYPE_STRING);}}
        public string backToScene { get { return rawBattleData.GetUtfString(BattleDataParams.BACK_TO_SCENE_STRING);}}
        public int[] tipIds { 
            get
            {
                return rawBattleData.GetIntArray(BattleDataParams.TIP_IDS);
            }
        }

        /// <summary>
        /// Outcome flag set by withResult. saveReplay computes it as playerSide == winSide.
        /// </summary>
        public bool result { get {return rawBattleData.GetBool(BattleDataParams.RESULT_BOOL);}}

        /// <summary>
        /// Fluent builder in which each with* call writes into one SFSObject and returns this, so
        /// calls chain. The working object is also exposed as battleData for callers that need the
        /// raw form, as saveReplay does.
        /// </summary>
        public class Builder
        {
            public ISFSObject battleData { get; private set;}
            public Builder()
            {
                battleData = SFSObject.NewInstance();
            }

            public Builder with(ISFSObject battleData)
            {
                // Replaces the working object with a JSON round-trip copy of the argument, so
                // later with* calls leave the caller's object untouched. Anything set before this
                // call is discarded, so it belongs at the start of a chain.
                this.battleData = SFSObject.NewFromJsonData(battleData.ToJson());
                return this;
            }

            public Builder withAttackerTag(string attackerTag)
            {
                battleData.PutUtfString(BattleDataParams.ATTACKER_TAG, attackerTag);
                return this;
            }

            public Builder withAttackerName(string attackerName)
            {
                battleData.PutUtfString(BattleDataParams.ATTACKER_NAME, attackerName);
                return this;
            }

            public Builder withAttackerLevel(int attackerLevel)
            {
                battleData.PutInt(BattleDataParams.ATTACKER_LEVEL, attackerLevel);
                return this;
            }

            public Builder withLandId(int landId)
            {
                battleData.PutInt(BattleDataParams.LAND_ID_INT, landId);
                return this;
            }

            public Builder withBattleType(int battleType)
            {
                battleData.PutInt(BattleDataParams.BATTLE_TYPE_INT, battleType);
                return this;
            }

            public Builder withOpponentName(string opponentName)
            {
                battleData.PutUtfString(BattleDataParams.OPPONENT_NAME_STRING, opponentName);
                return this;
            }

            public Builder withOpponentLevel(int opponentLevel)
            {
                battleData.PutInt(BattleDataParams.OPPONENT_LV_INT, opponentLevel);
                return this;
            }

            public Builder withOpponentPlayerTag(string opponentPlayerTag)
            {
                battleData.PutUtfString(BattleDataParams.OPPONENT_TAG_STRING, opponentPlayerTag);
                return this;
            }

            /// <summary>
            /// Object setters skip null and leave the key absent rather than store an entry. A
            /// later call with a non-null value overwrites an earlier one.
            /// </summary>
            public Builder withPlayerInfantry(ISFSObject playerInfantry) {
                if (playerInfantry != null) {
                    battleData.PutSFSObject(BattleDataParams.PLAYER_INFANTRY, playerInfantry);
                }
                return this;
            }

            public Builder withPlayerSkirmisher(ISFSObject playerSkirmisher) {
                if (playerSkirmisher != null) {
                    battleData.PutSFSObject(BattleDataParams.PLAYER_SKIRMISHER, playerSkirmisher);
                }
                return this;
            }

            public Builder withPlayerSupporter(ISFSObject playerSupporter) {
                if (playerSupporter != null) {
                    battleData.PutSFSObject(BattleDataParams.PLAYER_SUPPORTER, playerSupporter);
                }
                return this;
            }

            public Builder withPlayerCavalry(ISFSObject playerCavalry) {
                if (playerCavalry != null) {
                    battleData.PutSFSObject(BattleDataParams.PLAYER_CAVALRY, playerCavalry);
                }
                return this;
            }

            public Builder withPlayerHeroInfantry(ISFSObject playerHeroInfantry) {
                if (playerHeroInfantry != null) {
                    battleData.PutSFSObject(BattleDataParams.PLAYER_HERO_INFANTRY, playerHeroInfantry);
                }
                return this;
            }

            public Builder withPlayerHeroSkirmisher(ISFSObject playerHeroSkirmisher) {
                if (playerHeroSkirmisher != null) {
                    battleData.PutSFSObject(BattleDataParams.PLAYER_HERO_SKIRMISHER, playerHeroSkirmisher);
                }
                return this;
            }

            public Builder withPlayerHeroSupporter(ISFSObject playerHeroSupporter) {
                if (playerHeroSupporter != null) {
                    battleData.PutSFSObject(BattleDataParams.PLAYER_HERO_SUPPORTER, playerHeroSupporter);
                }
                return this;
            }

            public Builder withPlayerHeroCavalry(ISFSObject playerHeroCavalry) {
                if (playerHeroCavalry != null) {
                    battleData.PutSFSObject(BattleDataParams.PLAYER_HERO_CAVALRY, playerHeroCavalry);
                }
                return this;
            }
            public Builder withPlayerGate(ISFSObject playerGate) {
                if (playerGate != null) {
                    battleData.PutSFSObject(BattleDataParams.PLAYER_GATE, playerGate);
                }
                return this;
            }
            public Builder withPlayerTower(ISFSObject playerTower) {
                if (playerTower != null) {
                    battleData.PutSFSObject(BattleDataParams.PLAYER_TOWER, playerTower);
                }
                return this;
            }

            public Builder withWarships(ISFSObject warships) 
            {
                if (warships != null) 
                {
                    battleData.PutSFSObject(BattleDataParams.WARSHIP_DATA_SFSOBJECT, warships);
                }
                return this;
            }

            public Builder withLeftUnits(ISFSObject leftUnits)
            {
                if(leftUnits != null)
                {
                    battleData.PutSFSObject(BattleDataParams.LEFT_UNITS_SFSOBJECT, leftUnits);
                }
                return this;
            }
            public Builder withLeftHeroes(ISFSObject leftHeroes)
            {
                if(leftHeroes != null)
                {
                    battleData.PutSFSObject(BattleDataParams.LEFT_HEROES_SFSOBJECT, leftHeroes);
                }
                return this;
            }
            public Builder withLeftSpells(ISFSObject leftSpells)
            {
                if(leftSpells != null)
                {
                    battleData.PutSFSObject(BattleDataParams.SPELL_SFSOBJECT, leftSpells);
                }
                return this;
            }

            public Builder withLeftRunes(ISFSObject leftRunes)
            {
                if(leftRunes != null)
                {
                    battleData.PutSFSObject(BattleDataParams.LEFT_RUNES_SFSOBJECT, leftRunes);
                }
                return this;
            }

            public Builder withRightUnits(ISFSObject rightUnits)
            {
                if(rightUnits != null)
                {
                    battleData.PutSFSObject(BattleDataParams.RIGHT_UNITS_SFSOBJECT, rightUnits);
                }
                return this;
            }
            public Builder withRightHeroes(ISFSObject rightHeroes)
            {
                if(rightHeroes != null)
                {
                    battleData.PutSFSObject(BattleDataParams.RIGHT_HEROES_SFSOBJECT, rightHeroes);
                }
                return this;
            }

            /// <summary>
            /// Same null skip as the object setters, applied to the right side's building id array.
            /// </summary>
            public Builder witRightBuildings(int[] rightBuildings)
            {
                if (rightBuildings != null)
                {
                    battleData.PutIntArray(BattleDataParams.RIGHT_BUILDING_INT_ARRAY, rightBuildings);
                }
                return this;
            }

            public Builder withGateHealth(int gateHealth)
            {
                battleData.PutInt(BattleDataParams.GATE_HEALTH, gateHealth);
                return this;
            }

            public Builder withRightRunes(ISFSObject rightRunes)
            {
                if(rightRunes != null)
                {
                    battleData.PutSFSObject(BattleDataParams.RIGHT_RUNES_SFSOBJECT, rightRunes);
                }
                return this;
            }

            /// <summary>
            /// Cost and its type are written together or not at all. With a null costType neither
            /// key is set, even for a nonzero cost: (50, null) adds nothing, while (50, "food")
            /// adds both keys.
            /// </summary>
            public Builder withBattleCost(int battleCost, string costType)
            {
                if (costType != null)
                {
                    battleData.PutInt(BattleDataParams.START_COST_INT, battleCost);
                    battleData.PutUtfString(BattleDataParams.START_COST_TYPE_STRING, costType);
                }
                return this;
            }
            public Builder withRewards(ISFSObject rewards)
            {
                if(rewards != null)
                {
                    battleData.PutSFSObject(BattleDataParams.REWARD_SFSOBJECT, rewards);
                }
                return this;
            }

            public Builder withTips (int[] tips) 
            {
                if (tips != null) 
                {
                    battleData.PutIntArray (BattleDataParams.TIP_IDS, tips);
                }
                return this;
            }

            /// <summary>
            /// Has no null check, unlike most setters, so whatever value is passed is stored.
            /// </summary>
            public Builder withBackToScene(string backToSceneValue)
            {
                battleData.PutUtfString(BattleDataParams.BACK_TO_SCENE_STRING, backToSceneValue);
                return this;
            }

            public Builder withMoreData(ISFSObject moreData)
            {
                if (moreData != null)
                {
                    battleData.PutSFSObject(BattleDataParams.MORE_DATA, moreData);
                }
                return this;
            }

            /// <summary>
            /// Stored without a null check. saveReplay fills it from the random adapter's
            /// toSFSObject().
            /// </summary>
            public Builder withRandomSFSObject(ISFSObject randomData)
            {
                battleData.PutSFSObject(BattleDataParams.BATTLE_RANDOM_SFSOBJECT, randomData);
                return this;
            }

            /// <summary>
            /// Stored without a null check. saveReplay passes the recorded actions from
            /// toSFSArray().
            /// </summary>
            public Builder withUserActions(ISFSArray userActions)
            {
                battleData.PutSFSArray(BattleDataParams.BATTLE_USER_ACTION_SFSARRAY, userActions);
                return this;
            }

            /// <summary>
            /// Writes the side flag under PLAYER_SIDE. saveReplay always passes true.
            /// </summary>
            public Builder withPlayerSide(bool isLeft) {
                battleData.PutBool(BattleDataParams.PLAYER_SIDE, isLeft);
                return this;
            }

            public Builder withResult(bool isWin){
                battleData.PutBool(BattleDataParams.RESULT_BOOL, isWin);
                return this;
            }

            /// <summary>
            /// Wraps the builder's current object without copying. Further with* calls on the same
            /// builder therefore also change the BattleData already built.
            /// </summary>
            public BattleData build()
            {
                return new BattleData(battleData);
            }
        }
    }
}
