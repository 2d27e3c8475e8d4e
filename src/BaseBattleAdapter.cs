/*
 * Turns one server battle payload (an ISFSObject) into typed battle settings, then lets the player
 * swap units, heroes, gate and tower before the fight. The init steps run in a fixed order:
 * initCommonData decides playerSide and isReplayBattle, which the unit, hero and rune steps read.
 * Each swap writes its result back into the shared payload: the player's in-battle unit and hero
 * objects, and the "o_buildings" array. getAskForHelpBattleData and ToString then serialize those
 * changes. Subclasses fill the player rosters that the swap methods check against, and they
 * override the virtual start, end, replay and exit hooks.
 */
using System;
using System.Collections.Generic;

using Sfs2X.Entities.Data;

using UnityEngine;


/// <summary>
/// 基本battle身分類型
/// </summary>

[Serializable]
public abstract class BaseBattleAdapter : IBattleAdapter
{
    /// <summary>
    /// The payload that every init step reads. changeUnit, changeHero and
    /// updateBuildingData2BattleData write back into objects held inside it, so later serialization
    /// of battleData shows the player's current choices.
    /// </summary>
    private ISFSObject _battleData;

    /// <summary>
    /// Unit id currently chosen for each army type. initBattleUnitData sets them from the player's
    /// in-battle keys and the change methods replace them. Each stays 0 when the payload has no
    /// unit of that type.
    /// </summary>
    protected int playerInfantryUnitId;
    protected int playerSupporterUnitId;
    protected int playerSkirmisherUnitId;
    protected int playerCavalryUnitId;

    /// <summary>
    /// Hero id chosen for each army type. initBattleHeroData sets them from the first matching hero
    /// and changeHero updates them. Each stays 0 when no hero of that type is in battle.
    /// </summary>
    protected int playerInfantryHeroId;
    protected int playerSupporterHeroId;
    protected int playerSkirmisherHeroId;
    protected int playerCavalryHeroId;

    #region 紀錄玩家Hero在下戰場位置

    /// <summary>
    /// Each holds the int array stored under its hero's key in playerHeroInBattle. It stays null
    /// until a hero of that army type is found, and changeHero keeps it in step with the matching
    /// hero id field.
    /// </summary>
    protected int[] _playerInfantryHeroInBattle;
    protected int[] _playerSupporterHeroInBattle;
    protected int[] _playerSkirmisherHeroInBattle;
    protected int[] _playerCavalryHeroInBattle;

    #endregion

    /// <summary>
    /// Building category is id / 1000 with integer division: 5 marks a gate and 6 a tower. A value
    /// of 0 means none, and updateBuildingData2BattleData writes only ids above 0.
    /// </summary>
    protected int gateId;
    protected int towerId;

    /// <summary>
    /// sendStartBattle stores startBattleAction before calling its doAction.
    /// </summary>
    protected StartBattleAction startBattleAction;
    protected ContinueBattleAction continueBattleAction;

    /// <summary>
    /// The public constructor parses the whole payload at once.
    /// </summary>
    public BaseBattleAdapter(ISFSObject battleData) : this(battleData, true)
    {
    }

    /// <summary>
    /// The TorlaLia adapters pass false: they set their data wrapper first, then call init().
    /// </summary>
    protected BaseBattleAdapter(ISFSObject battleData, bool initNow)
    {
        // The payload is stored before init runs, because every init step reads _battleData.
        this._battleData = battleData;
        if (initNow)
        {
            // When initNow is false, every property keeps its default until the caller runs init()
            // itself.
            init();
        }
    }

    /// <summary>
    /// The order matters. initCommonData sets playerSide and isReplayBattle, which the unit, hero
    /// and rune steps branch on. initBattleBuildingData fills rightBuildings before
    /// initBattleRuneData checks its length to choose a rune class. canStartBattle becomes
    /// can_start only after every step has returned without throwing.
    /// </summary>
    protected void init()
    {
        initCommonData();

        initBattleUnitData();
        initPlayerUnitData();

        initBattleSpellData();

        initBattleHeroData();
        initPlayerHeroData();

        initBattleBuildingData();
        initPlayerBuildingData();

        initBattleRuneData();
        initPlayerRuneData();

        initBattleEnvironment();

        canStartBattle = eCanStartBattle.can_start;
    }

    public ISFSObject battleData { get { return _battleData; } }

    public int landId { get; private set; }

    public BattleType battleType { get; private set; }
    #region player

    public UnitSide playerSide { get; protected set; }

    /// <summary>
    /// This reads the connection's nickname on each access rather than a value from the payload.
    /// </summary>
    public virtual string playerNickName { get { return SmartFoxConnection.nickname; } }

    #endregion

    #region opponent 

    public string oponentNickName { get; private set; }

    public int oponentLevel { get; private set; }
    #endregion

    #region battleType effect
    public string battleCostType { get; private set; }

    public int battleCostValue { get; private set; }

    public bool isTutorialBattle { get; private set; }

    public int tutorialBattleStep { get; private set; }

    public string back2Scene { get; private set; }

    public bool allowReviewStage { get; private set; }

    public bool foodHUDActive { get; protected set; }

    public bool goldHUDActive { get; protected set; }

    public bool holygrailHUDActive { get; protected set; }

    public bool turnHUDActive { get; protected set; }

    /// <summary>
    /// 允許購買 Food
    /// </summary>
    public bool allowBuyFood { get; private set; }

    /// <summary>
    /// 允許購買 Mana
    /// </summary>
    public bool allowBuyMana { get; private set; }

    public ISFSObject reward { get; private set; }

    public string enemyPlayerTag { get; private set; }

    public BaseRandomAdapter randomAdapter { get; private set; }

    public bool isReplayBattle { get; private set; }

    /// <summary>
    /// pvp: blueside = random 
    /// 沒有pvp blueside = 左邊
    /// </summary>
    public UnitSide blueSide { get; private set; }

    #endregion

    #region unit in battle

    public ISFSObject leftUnitInBattle { get; private set; }

    public ISFSObject rightUnitInBattle { get; private set; }

    public ISFSObject playerUnitInBattle { get; private set; }

    public ISFSObject opponentUnitInBattle { get; private set; }

    #endregion

    #region player unit

    public ISFSObject playerUnits { get; protected set; }

    public ISFSObject playerInfantry { get; protected set; }

    public ISFSObject playerSupporter { get; protected set; }

    public ISFSObject playerSkirmisher { get; protected set; }

    public ISFSObject playerCavalry { get; protected set; }

    #endregion

    #region hero in battle

    public ISFSObject leftHeroInBattle { get; private set; }

    public ISFSObject rightHeroInBattle { get; private set; }

    public ISFSObject playerHeroInBattle { get; private set; }

    #endregion

    #region player hero

    public ISFSObject playerHeroes { get; protected set; }

    public ISFSObject playerInfantryHeroes { get; protected set; }

    public ISFSObject playerSupporterHeroes { get; protected set; }

    public ISFSObject playerSkirmisherHeroes { get; protected set; }

    public ISFSObject playerCavalryHeroes { get; protected set; }

    #endregion

    #region spell

    public ISFSObject spellSFSObject { get; private set; }

    public int spellMana { get; private set; }

    public int[] spellIDArray { get; private set; }
    #endregion

    #region userActions
    public BaseUserAction userActions { get; private set; }
    #endregion

    #region building

    public int[] rightBuildings { get; private set; }

    public int[] leftBuildings { get; private set; }

    public ISFSObject playerGate { get; protected set; }

    public ISFSObject playerTower { get; protected set; }

    #endregion

    #region Rune

    public ISFSObject leftRunes { get; protected set; }

    public ISFSObject rightRunes { get; protected set; }

    #endregion

    #region environment
    public ISFSObject environment { get; private set; }

    public BattleCondition battleCondition { get; private set; }

    public BattlePlace battlePlace { get; private set; }

    #endregion

    #region extra data

    public bool allowChangeUnitQuantity { get; private set; }

    /// <summary>
    ///  抓不到count要給"25"
    /// </summary>
    public virtual int infantryUnitMaxQuantity { get { return 25; } }

    /// <summary>
    /// 抓不到count要給"25"
    /// </summary>
    public virtual int supporterUnitMaxQuantity { get { return 25; } }

    /// <summary>
    /// 抓不到count要給"25"
    /// </summary>
    public virtual int skirmisherUnitMaxQuantity { get { return 25; } }

    /// <summary>
    /// 抓不到count要給"25"
    /// </summary>
    public virtual int cavalryUnitMaxQuantity { get { return 25; } }

    #endregion


    #region To be confirmed, Need Refactor

    /**
        此參數只有SinglePVP類會用到，根據當前遊戲狀態 去給顯示 開戰前不一樣的提示
     */
    public eCanStartBattle canStartBattle { get; set; }

    public ISFSObject myCasualty { get; protected set; }
    #endregion


    #region About Tips
    public int[] tips_id { get; protected set; }
    #endregion

    #region init data 
    /// <summary>
    /// Reads the general fields of the payload, using defaults where a key is absent. It decides
    /// playerSide, blueSide, battleType, the random source and the user-action source, which later
    /// steps depend on.
    /// </summary>
    public virtual void initCommonData()
    {
        if (battleData.ContainsKey("blue_side"))
        {
            // A true "blue_side" puts blue on the right and false puts it on the left. If the key
            // is absent, blue is on the left. Type 5 later forces blue to the right either way.
            this.blueSide = battleData.GetBool("blue_side") ? UnitSide.Right : UnitSide.Left;
        }
        else
        {
            this.blueSide = UnitSide.Left;
        }

        if (_battleData.ContainsKey(GameDefine.Land.L_ID_INT))
        {
            this.landId = _battleData.GetInt(GameDefine.Land.L_ID_INT);
        }
        else
        {
            logMissingData("this.landId");
        }

        if (_battleData.ContainsKey("type"))
        {
            int typeId = _battleData.GetInt("type");

            //Invasion
            if (typeId == 5)
            {
                // Only type 5 puts the player on the right. Every other id, known or not, puts the
                // player on the left.
                this.playerSide = UnitSide.Right;
                this.blueSide = UnitSide.Right;
            }
            else
            {
                this.playerSide = UnitSide.Left;
            }

            // Sets battleType together with its purchase and HUD flags. An id that no branch
            // matches leaves all of them at their default values.
            cast2BattleTypeEnum(typeId);
        }
        else
        {
            logMissingData("this.battleType");
        }

        if (_battleData.ContainsKey("random_data"))
        {
            // A replay is detected by "random_data". Its "f" and "i" arrays feed
            // ReplayRandomAdapter, while a live battle gets a NormalRandomAdapter.
            ISFSObject rndOld = _battleData.GetSFSObject("random_data");

            ISFSArray fRnd = rndOld.GetSFSArray("f");
            ISFSArray iRnd = rndOld.GetSFSArray("i");
            randomAdapter = new ReplayRandomAdapter(fRnd, iRnd);

            isReplayBattle = true;
            // In a replay, "player_side" overrides the side chosen by type. For example, type 5
            // with player_side false ends with playerSide Left while blueSide stays Right.
            playerSide = _battleData.GetBool("player_side") ? UnitSide.Right : UnitSide.Left;
        }
        else
        {
            randomAdapter = new NormalRandomAdapter();
            isReplayBattle = false;
        }

        this.battleCostValue = _battleData.GetInt("start_cost");

        this.battleCostType = _battleData.GetUtfString("start_cost_type");

        // An empty or missing cost type is only logged; the value is kept as read.
        if (string.IsNullOrEmpty(this.battleCostType))
        {
            logMissingData("this.battleCostType");
        }

        if (_battleData.ContainsKey("name"))
        {
            this.oponentNickName = _battleData.GetUtfString("name");
        }
        else
        {
            logMissingData("this.oponentName");
            // An absent "name" falls back to the placeholder text, so oponentNickName is never
            // null after this step.
            this.oponentNickName = "Unknow";
        }

        this.oponentLevel = _battleData.GetInt("lv");

        // The flag depends only on whether "tut" is present. A "tut" of 0 therefore still marks a
        // tutorial, with tutorialBattleStep 0.
        this.isTutorialBattle = _battleData.ContainsKey("tut");

        if (_battleData.ContainsKey("back"))
        {
            this.back2Scene = _battleData.GetUtfString("back");
        }
        else
        {
            logMissingData("this.backToScene");
            this.back2Scene = string.Empty;
        }

        int field = _battleData.GetInt("attack");
        // Review is allowed only when "attack" equals 0.
        this.allowReviewStage = (field == 0);



        if (_battleData.ContainsKey("changeQtiUnit"))
        {
            this.allowChangeUnitQuantity = _battleData.GetBool("changeQtiUnit");
        }
        else
        {
            // An absent flag means the unit quantity cannot be changed.
            this.allowChangeUnitQuantity = false;
        }

        if (_battleData.ContainsKey("tut"))
        {
            this.tutorialBattleStep = _battleData.GetInt("tut");
        }
        else
        {
            // -1 marks a battle with no tutorial step.
            this.tutorialBattleStep = -1;
        }

        // A present but null reward becomes an empty object. An absent reward leaves reward null,
        // and alertFullGoldStorage treats that as no gold.
        if (_battleData.ContainsKey("reward"))
        {
            if (_battleData.IsNull("reward"))
            {
                reward = SFSObject.NewInstance();
            }
            else
            {
                Debug.Log("this.reward" + _battleData.GetSFSObject("reward").ToJson());
                reward = _battleData.GetSFSObject("reward");
            }
        }
        else
        {
            logMissingData("this.reward");
        }

        if (_battleData.ContainsKey("e_tag"))
        {
            this.enemyPlayerTag = _battleData.GetUtfString("e_tag");
        }
        else
        {
            // An absent tag leaves enemyPlayerTag null, so readers must check for null.
            this.enemyPlayerTag = null;
        }

        if (_battleData.ContainsKey("user_action_data"))
        {
            ISFSArray user_action_data = _battleData.GetSFSArray("user_action_data");

            // Recorded "user_action_data" selects ReplayUserAction over those records. Without it,
            // a fresh BattleUserAction is used.
            userActions = new ReplayUserAction(user_action_data);
        }
        else
        {
            userActions = new BattleUserAction();
        }

        

        if (_battleData.ContainsKey("tips_id"))
        {
            this.tips_id = battleData.GetIntArray("tips_id");
        }
        else
        {
            // An absent "tips_id" gives an empty array rather than null, so callers can loop over
            // tips_id without a check.
            this.tips_id = new int[0];
        }
    }

    /// <summary>
    /// Maps the numeric type to a BattleType and sets its purchase and HUD flags. Ids 10 and 12
    /// both become CampaignLand. Type 11 is the one branch that hides food and gold and shows the
    /// holy grail and turn HUDs. Type 8 sets only the two purchase flags, so its four HUD flags
    /// keep whatever values they already held.
    /// </summary>
    void cast2BattleTypeEnum(int battleTypeId)
    {
        if (battleTypeId == 4)
        {
            this.battleType = BattleType.DarkPortal;

            this.allowBuyMana = true;
            this.allowBuyFood = true;

            this.foodHUDActive = true;
            this.goldHUDActive = true;
            this.holygrailHUDActive = false;
            this.turnHUDActive = false;
        }
        else if (battleTypeId == 6)
        {
            this.battleType = BattleType.ExpeditionPortal;

            this.allowBuyMana = true;
            this.allowBuyFood = true;

            this.foodHUDActive = true;
            this.goldHUDActive = true;
            this.holygrailHUDActive = false;
            this.turnHUDActive = false;
        }
        else if (battleTypeId == 9)
        {
            this.battleType = BattleType.PyramidEvent;

            this.allowBuyMana = true;
            this.allowBuyFood = true;

            this.foodHUDActive = true;
            this.goldHUDActive = true;
            this.holygrailHUDActive = false;
            this.turnHUDActive = false;
        }
        else if (battleTypeId == 5)
        {
            this.battleType = BattleType.Invasion;

            this.allowBuyMana = false;
            this.allowBuyFood = true;

            this.foodHUDActive = true;
            this.goldHUDActive = true;
            this.holygrailHUDActive = false;
            this.turnHUDActive = false;
        }
        else if (battleTypeId == 8)
        {
            this.battleType = BattleType.TrainingGround;

            this.allowBuyMana = false;
            this.allowBuyFood = false;
        }
        else if (battleTypeId == 3)
        {
            this.battleType = BattleType.BlackFortress;

            this.allowBuyMana = true;
            this.allowBuyFood = true;

            this.foodHUDActive = true;
            this.goldHUDActive = true;
            this.holygrailHUDActive = false;
            this.turnHUDActive = false;
        }
        else if (battleTypeId == 1)
        { //NormalLandNPC
            this.battleType = BattleType.NormalLandNPC;

            this.allowBuyMana = true;
            this.allowBuyFood = true;

            this.foodHUDActive = true;
            this.goldHUDActive = true;
            this.holygrailHUDActive = false;
            this.turnHUDActive = false;
        }
        else if (battleTypeId == 2)
        { //NormalLandEnemy
            this.battleType = BattleType.NormalLandEnemy;

            this.allowBuyMana = false;
            this.allowBuyFood = true;

            this.foodHUDActive = true;
            this.goldHUDActive = true;
            this.holygrailHUDActive = false;
            this.turnHUDActive = false;
        }
        else if (battleTypeId == 7)
        {  //Ruins
            this.battleType = BattleType.Ruins;

            this.allowBuyMana = true;
            this.allowBuyFood = true;

            this.foodHUDActive = true;
            this.goldHUDActive = true;
            this.holygrailHUDActive = false;
            this.turnHUDActive = false;
        }
        else if (battleTypeId == 10 || battleTypeId == 12)
        {  //10 => Campaign , 12 => All in Chapter
            this.battleType = BattleType.CampaignLand;

            this.allowBuyMana = true;
            this.allowBuyFood = true;

            this.foodHUDActive = true;
            this.goldHUDActive = true;
            this.holygrailHUDActive = false;
            this.turnHUDActive = false;
        }
        else if (battleTypeId == 11)
        {  //溫泉單人戰
            this.battleType = BattleType.ArenaSingle;

            this.allowBuyMana = true;
            this.allowBuyFood = false;

            this.foodHUDActive = false;
            this.goldHUDActive = false;
            this.holygrailHUDActive = true;
            this.turnHUDActive = true;
        }
        else
        {

        }
    }

    public void logMissingData(string dataName)
    {
    }

    public void initBattleUnitData()
    {
        // "m_unit" is the left side and "o_unit" the right. A missing or null object becomes an
        // empty one, so GetKeys below and the later changeUnit calls get a non-null object.
        leftUnitInBattle = _battleData.GetSFSObject("m_unit");
        rightUnitInBattle = _battleData.GetSFSObject("o_unit");

        if (this.leftUnitInBattle == null)
        {
            this.leftUnitInBattle = SFSObject.NewInstance();
        }

        if (this.rightUnitInBattle == null)
        {
            this.rightUnitInBattle = SFSObject.NewInstance();
        }

        // playerSide decides which of the two sides is the player's. The other side becomes
        // opponentUnitInBattle.
        if (this.playerSide == UnitSide.Left)
        {
            this.playerUnitInBattle = this.leftUnitInBattle;
            this.opponentUnitInBattle = this.rightUnitInBattle;
        }
        else
        {
            this.playerUnitInBattle = this.rightUnitInBattle;
            this.opponentUnitInBattle = this.leftUnitInBattle;
        }

        // Keys are unit ids as decimal strings, and values are counts (changeUnit writes them with
        // PutInt). int.Parse throws on a key that is not a number. When two keys share an army
        // type, the later one in GetKeys order is kept.
        string[] unitKeys = this.playerUnitInBattle.GetKeys();

        string key = string.Empty;
        int unitId = 0;
        ArmyType armyType;
        for (int i = 0; i < unitKeys.Length; i++)
        {
            key = unitKeys[i];
            unitId = int.Parse(key);
            armyType = UnitManager.armyTypeOf(unitId);

            if (armyType == ArmyType.Infantry)
            {
                this.playerInfantryUnitId = unitId;
            }
            else if (armyType == ArmyType.Supporter)
            {
                this.playerSupporterUnitId = unitId;
            }
            else if (armyType == ArmyType.Skirmisher)
            {
                this.playerSkirmisherUnitId = unitId;
            }
            else if (armyType == ArmyType.Cavalry)
            {
                this.playerCavalryUnitId = unitId;
            }
            else
            {

            }
        }
    }

    /// <summary>
    /// Hook for subclasses to fill playerUnits and the per-type rosters. changeUnit and
    /// canShowWarShip read those rosters.
    /// </summary>
    public virtual void initPlayerUnitData()
    {
        logMissingData("initPlayerUnitData");
    }


    public void initBattleHeroData()
    {

        if (_battleData.ContainsKey("m_hero"))
        {
            // "m_hero" is the left side and "o_hero" the right. An absent or null entry becomes an
            // empty object.
            leftHeroInBattle = _battleData.GetSFSObject("m_hero");
        }
        else
        {
            leftHeroInBattle = SFSObject.NewInstance();
        }

        if (this._battleData.ContainsKey("o_hero"))
        {
            rightHeroInBattle = _battleData.GetSFSObject("o_hero");
        }
        else
        {
            rightHeroInBattle = SFSObject.NewInstance();
        }

        if (leftHeroInBattle == null)
        {
            leftHeroInBattle = SFSObject.NewInstance();
        }
        if (rightHeroInBattle == null)
        {
            rightHeroInBattle = SFSObject.NewInstance();
        }

        // Only the player's side is scanned. The opponent's heroes stay in the left or right
        // object untouched.
        playerHeroInBattle = (playerSide == UnitSide.Left) ? leftHeroInBattle : rightHeroInBattle;

        string[] heroKeys = playerHeroInBattle.GetKeys();

        string key = string.Empty;
        int champId = 0;
        int armyType = 0;
        for (int i = 0; i < heroKeys.Length; i++)
        {
            key = heroKeys[i];
            champId = int.Parse(key);
            // HeroManager returns a number here: 1 is infantry, 2 skirmisher, 3 supporter and 4
            // cavalry, the same mapping changeHero uses. Any other value is ignored.
            armyType = HeroManager.getArmyType(champId);

            if (armyType == 1)
            {
                // Unlike units, only the first hero of each type in GetKeys order is kept. A later
                // hero of the same type leaves the tracked id and array unchanged.
                if (this._playerInfantryHeroInBattle == null)
                {
                    this._playerInfantryHeroInBattle = playerHeroInBattle.GetIntArray(key);
                    this.playerInfantryHeroId = champId;
                }
                else
                {

                }
            }
            else if (armyType == 3)
            {
                if (this._playerSupporterHeroInBattle == null)
                {
                    this._playerSupporterHeroInBattle = playerHeroInBattle.GetIntArray(key);
                    this.playerSupporterHeroId = champId;
                }
                else
                {
                }
            }
            else if (armyType == 2)
            {
                if (this._playerSkirmisherHeroInBattle == null)
                {
                    this._playerSkirmisherHeroInBattle = playerHeroInBattle.GetIntArray(key);
                    this.playerSkirmisherHeroId = champId;
                }
                else
                {
                }
            }
            else if (armyType == 4)
            {
                if (this._playerCavalryHeroInBattle == null)
                {
                    this.playerCavalryHeroId = champId;
                    this._playerCavalryHeroInBattle = playerHeroInBattle.GetIntArray(key);
                }
                else
                {
                }
            }
            else
            {

            }
        }
    }

    /// <summary>
    /// Hook for subclasses to fill playerHeroes and the per-type hero rosters. changeHero looks new
    /// heroes up in playerHeroes.
    /// </summary>
    public virtual void initPlayerHeroData()
    {
        logMissingData("initPlayerHeroData");
    }

    public void initBattleBuildingData()
    {
        if (_battleData.ContainsKey("m_buildings"))
        {
            leftBuildings = _battleData.GetIntArray("m_buildings");

            if (leftBuildings.Length > 0)
            {
                leftBuildings = new int[0];
            }
            else
            {
            }
        }

        if (_battleData.ContainsKey("o_buildings"))
        {
            // "o_buildings" lists the right side's buildings. An empty array is kept as read
            // without scanning.
            rightBuildings = _battleData.GetIntArray("o_buildings");

            if (rightBuildings.Length > 0)
            {

                int building;
                int category;
                for (int i = 0; i < rightBuildings.Length; i++)
                {
                    building = rightBuildings[i];
                    // For example, id 5012 gives category 5 (gate) and 6003 gives 6 (tower). Other
                    // categories are skipped, and only the first gate and first tower are kept.
                    category = building / 1000;

                    if (category == 6)
                    {
                        // tower id
                        if (towerId == 0)
                        {
                            this.towerId = building;
                        }
                        else
                        {
                        }
                    }
                    else if (category == 5)
                    {

                        //gate id

                        if (gateId == 0)
                        {
                            this.gateId = building;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }

                // Rebuilds the array from gateId and towerId only, so ids of other categories are
                // dropped from both rightBuildings and the payload. For example, [5012, 7001,
                // 6003] becomes [5012, 6003].
                this.updateBuildingData2BattleData();
            }
        }
        else
        {
            // An absent key gives an empty array. initBattleRuneData reads that as the right side
            // having no buildings.
            rightBuildings = new int[0];
        }
    }

    /// <summary>
    /// Hook for subclasses to fill playerGate and playerTower, which changeGate and changeTower
    /// check new ids against.
    /// </summary>
    public virtual void initPlayerBuildingData()
    {
    }

    public void initBattleSpellData()
    {
        // When "spell" is present, reads the mana capacity and spell id list. Otherwise
        // spellIDArray stays null and allowSpellStage returns false.
        if (!this._battleData.IsNull("spell"))
        {
            this.spellSFSObject = this._battleData.GetSFSObject("spell");

            this.spellMana = this.spellSFSObject.GetInt("spell_capacity");

            this.spellIDArray = this.spellSFSObject.GetIntArray("spell_list");
        }
    }



    /// <summary>
    /// Fills both rune objects. The opponent's side is filtered through getValidRuneOfClass, except
    /// in replays. The player's side comes from initPlayerRuneData, which subclasses may override.
    /// </summary>
    public void initBattleRuneData()
    {
        if (this.playerSide == UnitSide.Left)
        {
            if (!this._battleData.IsNull("o_runes"))
            {
                if (isReplayBattle)
                {
                    // A replay takes the opponent's runes exactly as stored, with no class or
                    // expiry filter.
                    this.rightRunes = this._battleData.GetSFSObject("o_runes");
                }
                else
                {
                    // Any entry in rightBuildings, gate or not, makes the right side keep Defense
                    // runes. With none it keeps Attack runes.
                    bool isGateExist = (this.rightBuildings.Length > 0);

                    RuneClass rc = isGateExist ? RuneClass.Defense : RuneClass.Attack;

                    this.rightRunes = this.getValidRuneOfClass(rc, this._battleData.GetSFSObject("o_runes"));
                }

            }

            this.leftRunes = initPlayerRuneData();
        }
        else
        {
            if (!this._battleData.IsNull("m_runes"))
            {
                if (isReplayBattle)
                {
                    this.leftRunes = this._battleData.GetSFSObject("m_runes");
                }
                else
                {
                    // When the player is on the right, the left opponent's runes are always
                    // filtered to the Attack class.
                    this.leftRunes = this.getValidRuneOfClass(RuneClass.Attack, this._battleData.GetSFSObject("m_runes"));
                }

            }

            this.rightRunes = initPlayerRuneData();
        }
    }

    /// <summary>
    /// Builds a new object and leaves the input unchanged. A rune is copied under its original key
    /// only when its class equals runeClass and its expire time is strictly later than
    /// SmartFoxConnection.serverTime. A rune expiring exactly at serverTime is dropped. Every entry
    /// must hold the class and expire-time keys, since each one is read.
    /// </summary>
    protected virtual ISFSObject getValidRuneOfClass(RuneClass runeClass, ISFSObject runes)
    {
        ISFSObject validRunes = SFSObject.NewInstance();

        string[] runeKeys = runes.GetKeys();

        string runeKey = string.Empty;
        int rc = 0;
        long exp = 0;
        ISFSObject r = null;
        for (int i = 0; i < runeKeys.Length; i++)
        {
            runeKey = runeKeys[i];
            r = runes.GetSFSObject(runeKey);

            rc = r.GetInt(GameDefine.Rune.R_CLASS_INT);
            exp = r.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG);

            if ((RuneClass)rc == runeClass && exp > SmartFoxConnection.serverTime)
            {
                validRunes.PutSFSObject(runeKey, r);
            }
        }

        return validRunes;
    }

    /// <summary>
    /// Returns the player's own runes unfiltered: "m_runes" on the left, "o_runes" on the right.
    /// Returns null when that entry is null.
    /// </summary>
    public virtual ISFSObject initPlayerRuneData()
    {
        if (this.playerSide == UnitSide.Left)
        {
            if (!this._battleData.IsNull("m_runes"))
            {
                return this._battleData.GetSFSObject("m_runes");
            }
        }
        else
        {
            if (!this._battleData.IsNull("o_runes"))
            {
                return this._battleData.GetSFSObject("o_runes");
            }
        }

        return null;
    }

    public void initBattleEnvironment()
    {
        // "environment" is required, since its fields are read with no null check.
        this.environment = this._battleData.GetSFSObject("environment");

        string cond = environment.GetUtfString("condition");
        string place = environment.GetUtfString("place");

        // Matching is exact and case-sensitive. An unknown or missing condition gives None.
        if ("Rain".Equals(cond))
        {
            this.battleCondition = BattleCondition.Rain;
        }
        else if ("SandStorm".Equals(cond))
        {
            this.battleCondition = BattleCondition.SandStorm;
        }
        else if ("Snow".Equals(cond))
        {
            this.battleCondition = BattleCondition.Snow;
        }
        else if ("Poison".Equals(cond))
        {
            this.battleCondition = BattleCondition.Poison;
        }
        else if ("FireFly".Equals(cond))
        {
            this.battleCondition = BattleCondition.FireFly;
        }
        else
        {
            this.battleCondition = BattleCondition.None;
        }

        if ("Forest".Equals(place))
        {
            this.battlePlace = BattlePlace.Forest;
        }
        else if ("ElfForest".Equals(place))
        {
            this.battlePlace = BattlePlace.ElfForest;
        }
        else if ("Desert".Equals(place))
        {
            this.battlePlace = BattlePlace.Desert;
        }
        else if ("Swamp".Equals(place))
        {
            this.battlePlace = BattlePlace.Swamp;
        }
        else if ("Tomb".Equals(place))
        {
            this.battlePlace = BattlePlace.Tomb;
        }
        else if ("Winter".Equals(place))
        {
            this.battlePlace = BattlePlace.Winter;
        }
        else
        {
            // An unknown or missing place falls back to Forest, the same as an explicit "Forest".
            this.battlePlace = BattlePlace.Forest;
        }
    }
    #endregion

    /**
        GAME-1306 更換部隊數量/英雄
        弄要換的部隊跟現在隊伍使用的部隊同個部隊類型(步弓騎術)的部隊Id
     */
    public int getPlayerUnitInBattle(ArmyType armyType)
    {
        // Returns -1 for an army type outside the four listed. It returns 0 for a listed type that
        // had no unit in the payload.
        if (armyType == ArmyType.Infantry)
        {
            return playerInfantryUnitId;
        }
        else if (armyType == ArmyType.Supporter)
        {
            return playerSupporterUnitId;
        }
        else if (armyType == ArmyType.Skirmisher)
        {
            return playerSkirmisherUnitId;
        }
        else if (armyType == ArmyType.Cavalry)
        {
            return playerCavalryUnitId;
        }

        return -1;
    }

    public bool changeUnit(int newUnitId, int number)
    {
        // Sends the swap to the handler for the new unit's army type, where number is the new
        // count. Any other army type returns false and changes nothing.
        ArmyType armyType = UnitManager.armyTypeOf(newUnitId);

        if (armyType == ArmyType.Infantry)
        {
            return this.changeInfantry(newUnitId, number);
        }
        else if (armyType == ArmyType.Supporter)
        {
            return this.changeSupporter(newUnitId, number);
        }
        else if (armyType == ArmyType.Skirmisher)
        {
            return this.changeSkirmisher(newUnitId, number);
        }
        else if (armyType == ArmyType.Cavalry)
        {
            return this.changeCavalry(newUnitId, number);
        }

        return false;
    }

    public bool changeInfantry(int unitId, int number)
    {
        ISFSObject unitList = playerInfantry;
        // The ref lets the shared helper update this class's infantry unit id when the swap
        // succeeds.
        return changeUnit(ref playerInfantryUnitId, unitId, number, unitList, this.playerUnitInBattle);
    }


    public bool changeSupporter(int unitId, int number)
    {
        ISFSObject unitList = playerSupporter;
        return changeUnit(ref playerSupporterUnitId, unitId, number, unitList, this.playerUnitInBattle);
    }

    public bool changeSkirmisher(int unitId, int number)
    {
        ISFSObject unitList = playerSkirmisher;
        return changeUnit(ref playerSkirmisherUnitId, unitId, number, unitList, this.playerUnitInBattle);
    }

    public bool changeCavalry(int unitId, int number)
    {
        ISFSObject unitList = playerCavalry;
        return changeUnit(ref playerCavalryUnitId, unitId, number, unitList, this.playerUnitInBattle);
    }

    private bool changeUnit(ref int oldUnitId, int newUnitId, int newNumber, ISFSObject unitList, ISFSObject myUnitInBattleData)
    {
        // When the id is unchanged, only the count is updated, and only if the unit is already in
        // battle. Otherwise the call returns false.
        if (newUnitId == oldUnitId)
        {
            string key = newUnitId.ToString();

            if (myUnitInBattleData.ContainsKey(key))
            {
                myUnitInBattleData.PutInt(key, newNumber);
                return true;
            }
            else
            {
                return false;
            }
        }

        string newKey = newUnitId.ToString();

        // A different id must be in that army type's roster, so the subclass must have filled that
        // roster (non-null) first. For example, old 101 with count 20 and new 102 with number 15
        // leave "102":15 in battle and set the tracked id to 102.
        if (unitList.ContainsKey(newKey))
        {
            myUnitInBattleData.RemoveElement(oldUnitId.ToString());
            myUnitInBattleData.PutInt(newKey, newNumber);

            oldUnitId = newUnitId;

            return true;
        }

        return false;
    }

    /**
        依不同arm-type更換英雄
     */
    public bool changeHero(int newHeroId)
    {
        // Uses the same 1–4 army type numbers as initBattleHeroData. Any other type returns false.
        int armyType = HeroManager.getArmyType(newHeroId);

        if (armyType == 1)
        {
            return changeInfantryHero(newHeroId);
        }
        else if (armyType == 3)
        {
            return changeSupporterHero(newHeroId);
        }
        else if (armyType == 2)
        {
            return changeSkirmisherHero(newHeroId);
        }
        else if (armyType == 4)
        {
            return changeCavalryHero(newHeroId);
        }

        return false;
    }

    public bool changeInfantryHero(int newHeroId)
    {
        return changeHero(ref playerInfantryHeroId, ref this._playerInfantryHeroInBattle, newHeroId);
    }

    public bool changeSupporterHero(int newHeroId)
    {
        return changeHero(ref playerSupporterHeroId, ref this._playerSupporterHeroInBattle, newHeroId);
    }

    public bool changeSkirmisherHero(int newHeroId)
    {
        return changeHero(ref playerSkirmisherHeroId, ref this._playerSkirmisherHeroInBattle, newHeroId);
    }

    public bool changeCavalryHero(int newHeroId)
    {
        return changeHero(ref playerCavalryHeroId, ref this._playerCavalryHeroInBattle, newHeroId);
    }

    private bool changeHero(ref int currentHeroId, ref int[] heroObject, int newHeroId)
    {
        // Picking the current hero again returns false. This differs from units, where the same id
        // updates the count.
        if (currentHeroId == newHeroId)
        {
            return false;
        }
        else
        {
            string newKey = newHeroId.ToString();

            // New heroes are looked up in the full playerHeroes roster, not in the per-type hero
            // rosters.
            ISFSObject newHeroData = this.playerHeroes;

            if (newHeroData.ContainsKey(newKey))
            {
                int[] prop = newHeroData.GetIntArray(newKey);

                // Replaces the old hero key with the new one in the player's in-battle heroes. It
                // then updates both the tracked array and the id through their refs, keeping all
                // three in step.
                playerHeroInBattle.RemoveElement(currentHeroId.ToString());
                playerHeroInBattle.PutIntArray(newKey, prop);

                heroObject = prop;

                currentHeroId = newHeroId;

                return true;
            }
            else
            {
                return false;
            }
        }
    }

    public bool changeGate(int newGateId)
    {
        // The same id returns false. A new gate must exist in playerGate before it replaces the
        // current one and rebuilds "o_buildings".
        if (this.gateId == newGateId)
        {
            return false;
        }
        else
        {
            ISFSObject newBuildingData = this.playerGate;
            String newKey = newGateId.ToString();

            if (newBuildingData.ContainsKey(newKey))
            {
                this.gateId = newGateId;
                this.updateBuildingData2BattleData();

                return true;
            }
            else
            {
                return false;
            }
        }
    }

    public bool changeTower(int newTowerId)
    {
        // Works the same way as changeGate but for towers. For example, with gate 5012 and tower
        // 6003, choosing tower 6010 gives [5012, 6010].
        if (this.towerId == newTowerId)
        {
            return false;
        }
        else
        {
            ISFSObject newBuildingData = this.playerTower;
            String newKey = newTowerId.ToString();

            if (newBuildingData.ContainsKey(newKey))
            {
                this.towerId = newTowerId;
                this.updateBuildingData2BattleData();

                return true;
            }
            else
            {
                return false;
            }
        }
    }

    private void updateBuildingData2BattleData()
    {
        // The gate comes first and then the tower, and zero ids are left out. With no tower the
        // result is just [gateId]. Writing into _battleData makes later serialization carry the
        // selection.
        List<int> arrToConvert = new List<int>();

        if (this.gateId > 0)
        {
            arrToConvert.Add(this.gateId);
        }

        if (this.towerId > 0)
        {
            arrToConvert.Add(this.towerId);
        }

        this.rightBuildings = arrToConvert.ToArray();
        this._battleData.PutIntArray("o_buildings", this.rightBuildings);
    }


    /**
        隨便設一個大數字
     */
    public virtual int getGateHP()
    {
        return 1000000000;
    }

    public ISFSObject getTowerData(int towerId)
    {
        // All four lookups key the RuntimeCenterData tables by the id as a decimal string.
        return RuntimeCenterData.TOWER.GetSFSObject(towerId.ToString());
    }

    public ISFSObject getGateData(int gateId)
    {
        return RuntimeCenterData.GATE.GetSFSObject(gateId.ToString());
    }

    public ISFSObject getHeroData(int heroId)
    {
        return RuntimeCenterData.HERO.GetSFSObject(heroId.ToString());
    }

    public ISFSObject getUnitData(int unitId)
    {
        return RuntimeCenterData.UNIT.GetSFSObject(unitId.ToString());
    }

    public int addMana(int value)
    {
        // spellMana changes by any value, but the "spell_capacity" entry is raised only for
        // positive values. Returns the new total, for example 30 plus 10 gives 40.
        this.spellMana += value;

        if (value > 0)
        {
            this.spellSFSObject.PutInt("spell_capacity", this.spellSFSObject.GetInt("spell_capacity") + value);
        }

        return this.spellMana;
    }

    public bool allowSpellStage()
    {
        // The spell stage needs a non-empty spell list, and it is never shown in ExpeditionPortal
        // or Invasion battles.
        return this.spellIDArray != null && this.spellIDArray.Length > 0 && battleType != BattleType.ExpeditionPortal && battleType != BattleType.Invasion;
    }

    /// <summary>
    /// 只作記錄用
    /// </summary>
    public virtual void addSpellAction(int spellId, Vector3 pos)
    {

    }

    public bool canShowWarShip(ArmyType armyType)
    {

        // Army types outside the four listed keep unitList null. They fall through to the hero
        // check, which also returns false for them.
        ISFSObject unitList = null;

        if (armyType == ArmyType.Infantry)
        {
            unitList = this.playerInfantry;
        }
        else if (armyType == ArmyType.Skirmisher)
        {
            unitList = this.playerSkirmisher;
        }
        else if (armyType == ArmyType.Supporter)
        {
            unitList = this.playerSupporter;
        }
        else if (armyType == ArmyType.Cavalry)
        {
            unitList = this.playerCavalry;
        }

        // An empty or missing unit roster falls back to checking whether any hero of that army
        // type exists.
        if (unitList == null || unitList.GetKeys().Length == 0)
        {

            return canShowWarShip4Hero(armyType);
        }
        else
        {
            string[] keys = unitList.GetKeys();

            if (keys.Length == 0)
            {
                return false;
            }

            string key = string.Empty;
            int count = 0;
            // Returns true at the first unit with a positive count. For example, {"101":0,"102":5}
            // gives true, while all zero counts give false.
            for (int i = 0; i < keys.Length; i++)
            {
                key = keys[i];
                count = unitList.GetInt(key);

                if (count > 0)
                {
                    return true;
                }
            }


            return false;
        }
    }

    /*
        因為有些AI Armytype = 25,
        但是因為unitList找不到這類兵
        抓這種case只檢查hero list裡有沒有這類型兵的hero即可
     */
    private bool canShowWarShip4Hero(ArmyType armyType)
    {
        ISFSObject heroList = null;

        if (armyType == ArmyType.Infantry)
        {
            heroList = this.playerInfantryHeroes;
        }
        else if (armyType == ArmyType.Skirmisher)
        {
            heroList = this.playerSkirmisherHeroes;
        }
        else if (armyType == ArmyType.Supporter)
        {
            heroList = this.playerSupporterHeroes;
        }
        else if (armyType == ArmyType.Cavalry)
        {
            heroList = this.playerCavalryHeroes;
        }

        if (heroList == null || heroList.GetKeys().Length == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public virtual bool alertFullGoldStorage()
    {
        // Only BuildingManager's level for id 11 is checked here; the value is compared with 4
        // below.
        int goldStorageLv = BuildingManager.getLv(11);

        // True only when all hold: the battle is not a tutorial, that level is at most 4, the
        // reward gives positive gold, and current gold is at or above the quota. For example,
        // level 3, reward gold 200 and gold 5000 with quota 5000 gives true.
        if (!this.isTutorialBattle && goldStorageLv <= 4)
        {
            int rewardGoldValue = (this.reward != null) ? this.reward.GetInt("gold") : 0;

            if (rewardGoldValue > 0)
            {
                int currentGoldValue = SmartFoxConnection.gold;
                int goldQuota = SmartFoxConnection.goldQuota;

                if (currentGoldValue >= goldQuota)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public virtual bool checkSendStartBattle()
    {
        return true;
    }

    public virtual void sendStartBattle(StartBattleAction startBattleAction)
    {
        // The action is stored first so subclasses can reach it later through startBattleAction.
        this.startBattleAction = startBattleAction;
        this.startBattleAction.doAction();
    }

    public virtual void clientEndBattle(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide)
    {

    }

    public virtual void sendEndBattle(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide)
    {
    }

    public virtual void updateCasualty(ISFSObject myCasualty)
    {
        // Stored for the single-argument saveReplay, which passes it on to the overridable
        // two-argument version.
        casualty = myCasualty;
    }

    public virtual void updateCasualtyEveryTurn(ISFSObject myCasualty)
    {
    }

    public virtual void saveReplay(UnitSide winSide)
    {
        // Passes the casualty last given to updateCasualty, which is null if updateCasualty was
        // never called.
        saveReplay(casualty, winSide);
    }

    /// <summary>
    /// The TorlaLia adapters save with the casualty last given to updateCasualty.
    /// </summary>
    public virtual void saveReplay(ISFSObject casualty, UnitSide winSide)
    {
    }

    /// <summary>
    /// Set only by updateCasualty and read only by saveReplay(UnitSide).
    /// </summary>
    private ISFSObject casualty;

    public virtual void continueBattle(ContinueBattleAction continueBattleAction)
    {
    }

    /// <summary>
    /// 各種type退出戰場的back2Scene App會區分並active該scene 
    /// </summary>
    public void exitBattle()
    {
        // Compares back2Scene with the enum names. Any other value, including the empty string
        // used when "back" was absent, goes to the world map.
        if (this.back2Scene.Equals(BackToSceneType.home.ToString()))
        {
            ScreenManager.ShowHomeScene();
        }
        else if (this.back2Scene.Equals(BackToSceneType.world.ToString()))
        {
            ScreenManager.ShowWorldMapScene();
        }
        else if (this.back2Scene.Equals(BackToSceneType.campaign.ToString()))
        {
            ScreenManager.ShowCampaignScene();
        }
        else
        {
            ScreenManager.ShowWorldMapScene();
        }

        // The exit hook runs after the scene switch has been requested, whichever scene was
        // chosen.
        this.onExitBattleScene();
    }

    protected virtual void onExitBattleScene()
    {

    }

    public virtual void onPlayerRetreat()
    {
    }

    public virtual void onPlayerBack()
    {
    }

    public virtual ISFSObject getWarShipData(int buildingId)
    {
        return BuildingManager.createBuilding(buildingId, 1);
    }

    public virtual int getPlayerBattleCost()
    {
        return 0;
    }

    public virtual int getPlayerChangeEnemyCost()
    {
        return 0;
    }

    /// <summary>
    /// <para>PVP(CW, ArenaEventStage, 決賽圈)</para>
    /// <para>當選手請求助戰時</para>
    /// <para>需要將最新的戰鬥數據給支援者</para>
    /// </summary>
    public string getAskForHelpBattleData()
    {
        // Makes a deep copy through a JSON round trip, so the stored payload is left unchanged.
        // The copy already holds the unit, hero and building swaps written back into battleData,
        // and the current rosters are then added under fixed keys.
        ISFSObject data = SFSObject.NewFromJsonData(battleData.ToJson());

        // 將最新的battleRuntimeData加入data

        data.PutSFSObject("infantry", playerInfantry);
        data.PutSFSObject("supporter", playerSupporter);
        data.PutSFSObject("skirmisher", playerSkirmisher);
        data.PutSFSObject("cavalry", playerCavalry);

        data.PutSFSObject("infantry-hero", playerInfantryHeroes);
        data.PutSFSObject("supporter-hero", playerSupporterHeroes);
        data.PutSFSObject("skirmisher-hero", playerSkirmisherHeroes);
        data.PutSFSObject("cavalry-hero", playerCavalryHeroes);

        data.PutSFSObject("player_gate", playerGate);
        data.PutSFSObject("player_tower", playerTower);

        return data.ToJson();
    }

    public override string ToString()
    {
        // Serializes the payload as it is now, including every swap written back into it.
        return _battleData.ToJson();
    }
}
