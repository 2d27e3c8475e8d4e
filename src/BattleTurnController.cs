/*
 * Runs a two-sided, turn-based battle scene as a Unity singleton. Once Update finds a battle
 * adapter in RuntimeCenterData, it spawns left and right units, heroes and buildings from the
 * adapter data and lays them out. It then walks through the Init, UserReview, UseSpell, InGame,
 * Retreat and End values of battleStep. In game, startTurn picks the next TurnObject from
 * attackOrders and collects each side's units for that turn. The turn ends when those units report
 * out of skill, through endTurn and a flag that Update reads at the end of its battle loop. While
 * the step is InGame, UseSpell or Retreat, Update, FixedUpdate and LateUpdate drive units,
 * projectiles, skill effects and queued damage in a fixed order, and deaths, revivals, troop
 * swaps, spells, a win, a retreat or cleanBattle change the shared unit lists and battle state.
 */
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

//For checking every single unit in a single turn.
[RequireComponent(typeof(UnitSpawnController))]
public class BattleTurnController : MonoBehaviour
{
    //For quick access army infomation
    [Header("Vị trí của thằng lính đứng giữa hàng đầu bên trái.")]
    public Vector3 leftArmyAnchor;
    /// <summary>
    /// initOnEnable resets both anchors to x -10 and x 10. When a side's gate dies, onUnitDie
    /// pushes that side's anchor 4.3 further out on x. getArmyAnchor returns them by side.
    /// </summary>
    [Header("Vị trí của thằng lính đứng giữa hàng đầu bên phải.")]
    public Vector3 rightArmyAnchor;
    /// <summary>
    /// Live unit list for each side. After initBattleWithData it holds regular units, heroes and
    /// buildings in sorted order. onUnitDie removes dead units through removeUnit, so "alive"
    /// lookups trust this list. getGate only looks at index 0 and getTower only at the last index.
    /// </summary>
    public List<UnitV2> leftUnits;
    public List<UnitV2> rightUnits;
    /// <summary>
    /// These lists are snapshots of the sorted live lists. insertUnit adds new units only here, and
    /// addRevivalUnits copies a longer next-turn list back over the live list, so units inserted
    /// during play join at the next turn.
    /// </summary>
    [Header("Dung de hoi sinh nhung con unit o turn ke.")]
    public List<UnitV2> leftUnitsNextTurn;
    [Header("Dung de hoi sinh nhung con unit o turn ke.")]
    public List<UnitV2> rightUnitsNextTurn;
    /// <summary>
    /// setLeftHeroes and setRightHeroes fill these lists only when the adapter's hero object exists
    /// and has keys. The same hero units are also appended to the live list of that side.
    /// </summary>
    [Header("Danh sách hero bên trái")]
    public List<UnitV2> leftHeroUnits;
    [Header("Danh sách hero bên phải")]
    public List<UnitV2> rightHeroUnits;
    // Building
    public List<UnitV2> myBuildingList;
    /// <summary>
    /// Filled by setLeftBuildings and setRightBuildings through BuildingSpawnController, and also
    /// appended to the live list of that side.
    /// </summary>
    public List<UnitV2> oponentBuildingList;
    /// <summary>
    /// Built by updateUnitLayoutList from the live list. Null slots are padded in so that each new
    /// army type starts on a fresh group of five.
    /// </summary>
    [Header("Danh sách unit dùng để layout theo row, col")]
    public List<UnitV2> leftLayoutUnits;
    [Header("Danh sách unit dùng để layout theo row, col")]
    public List<UnitV2> rightLayoutUnits;

    public UnitSpawnController unitSpawnController;

    //Quan Ly battle : might move to different Contorller in the futur.
    [Header("Battle step")]
    public BattleStep battleStep;

    // For checking wich units will attack.
    [Header("Cho biết loại lính nào đang được chọn để play.")]
    public int currentTurnIndex;

    /// <summary>
    /// currentTurnIndex goes up by one for every played or skipped turn, and startTurn reduces it
    /// modulo attackOrders.Length. Any value divisible by that length marks a new round.
    /// currentTurn is the attackOrders entry chosen for the turn in progress, and cleanBattle
    /// resets it to ArmyType.None.
    /// </summary>
    [Header("Cho biết battle đang diễn đến turn của loại lính nào")]
    public TurnObject currentTurn;

    /// <summary>
    /// Rebuilt by initAttackOrders in Start, so any values set in the Inspector are replaced at
    /// runtime.
    /// </summary>
    [Header("Attack orders. 2 is Súng, 3 is Cung, 1 is Infantry, 4 is ngựa.")]
    public TurnObject[] attackOrders;

    //IN-GAME GUI controller.
    public BattleResourceController battleResourceController;
    public UnitTotalController unitTotalController;

    //--------------------------------------------
    //GameDesign. Quản lý việc show thông tin của battle.
    [Header("GameDesign. Quản lý việc show thông tin của battle.")]
    public BattleScoutController battleScoutController;
    [Header("GameDesign. Battle UI in-game. Dùng để show số lượng lính 2 bên.")]
    public AllBattleArmyInfo allBattleArmyInfo;
    [Header("GameDesign. Dùng để cooldown start battle.")]
    public BattleStartCoolDownController battleStartCooldownController;
    [Header("GameDesign. Dùng để cooldown scout battle.")]
    public BattleScoutCoolDownController battleScoutCooldownController;
    [Header("GameDesign. Cần set thông số này để optimize.")]
    public EnvironmentSpawnController environmentSpawnController;
    [Header("GameDesign. Cần set thông số này để show UI rune.")]
    public BattleRuneController battleRuneController;


    /// <summary>
    /// Assigned in initBattleWithData from spawnEnvironment. Update calls it every frame while it
    /// is non-null, and cleanBattle sets it back to null.
    /// </summary>
    [Header("Được tạo ra từ EnvironmentSpawnController.")]
    public EnvironmentController environmentController;

    [Header("Battle camera controller.")]
    public BattleCameraController battleCameraController;

    /// <summary>
    /// Goes up only for turns that are actually played, never for skipped ones. Retreat records its
    /// user action at this number, and delayStartNewTurn asks the user actions for a retreat at
    /// this same number.
    /// </summary>
    [Header("Cho biết battle đang ở lượt thứ mấy.")]
    public int battleTurnCount;
    /// <summary>
    /// Goes up in startTurn whenever a turn starts on a round boundary. The new value is passed to
    /// FindTargetController.onNewRound.
    /// </summary>
    [Header("Cho bie61t battle đang ở round thứ mấy.")]
    public int battleRoundCount;

    /// <summary>
    /// endTurn sets this flag, and Update reads and clears it after all unit, projectile and FX
    /// work of the frame. This way the turn change never runs in the middle of that frame's
    /// updates.
    /// </summary>
    [Header("Dùng trong hàm update, để khi cuối frame mới chuyển turn.")]
    private bool allowEndTurn;
    //****
    //Quản lý danh sách unit trong mỗi lượt. Mỗi lần kết thúc lượt sẽ clear đi.
    //****
    [Header("Giữ danh sách các unit trong lượt. Bị remove khi notify out of skill or target.")]
    public List<UnitV2> currentLeftATKUnits = new List<UnitV2>();
    //Ko lam gi nhung muon giu lai de xem lai
    public List<UnitV2> currentRightATKUnits = new List<UnitV2>();
    /// <summary>
    /// The ATK lists start each turn with the units whose type matches the current turn, and they
    /// shrink in onUnitOutOfSkill; once both are empty the turn can end. The turn lists start as
    /// copies of the ATK lists and lose units only through removeUnit.
    /// </summary>
    [Header("Giữ danh sách các unit trong lượt. Chỉ bị remove khi die mà thôi.")]
    public List<UnitV2> currentLeftTurnUnits = new List<UnitV2>();
    public List<UnitV2> currentRightTurnUnits = new List<UnitV2>();

    //--------------------------------------------
    //Battle có thể xảy ra những trường hợp sau.

    //* TH1: 1 unit died khi boss ở trong skill, ko phải thằng unit kích hoạt boss.

    //* TH2: 1 unit có thể từ Left die trong lúc effect damage > gây lỗi.
    //Giải quyết sẽ là tạo ra 1 list effect dame để thông báo cho thằng bên cạnh.

    //* TH3: 1 group projectile nhắm cùng 1 unit và unit đó die sau khi bị tên thứ N và lỗi.

    [Header("GameDesign. Quản lý toàn bộ fury của battle.")]
    public FuryController furyController;
    /// <summary>
    /// cacheDamageEffect queues damage here, and processDamageEffect applies the whole queue inside
    /// FixedUpdate, after every unit and projectile has taken its step.
    /// </summary>
    [Header("Danh sách giữ các effect damage lại đến cuối frame xử lý.")]
    public List<DamageEffect> damageEffectList = new List<DamageEffect>();

    /// <summary>
    /// Changed through battleAddProjectile and battleRemoveProjectile, which also keep
    /// BattleCameraController informed. retreat hides and clears this list directly.
    /// </summary>
    [Header("Quản lý danh sách Projectile trong battle.")]
    public List<Projectile> projectileList = new List<Projectile>();

    [Header("Chứa danh sách các skill effect đang chạy.")]
    public List<SkillEffect> skillEffectList = new List<SkillEffect>();
    /// <summary>
    /// Scratch list that FixedUpdate fills with finished skill effects, releases and empties on
    /// every step.
    /// </summary>
    [Header("Danh sách skill effect sẽ được release trong 1 frame.")]
    private List<SkillEffect> finishedSkillEffectList = new List<SkillEffect>();

    //Bound
    public ArmyBound leftBound = new ArmyBound();
    /// <summary>
    /// reLayout invalidates and resets both bounds before laying out units, and updateArmyBound
    /// extends the bound of the unit's side.
    /// </summary>
    public ArmyBound rightBound = new ArmyBound();

    [Header("GameDesigner. Spell controller.")]
    public SpellController spellController;

    [Header("GameDesigner. Background Drag Camera.")]
    public DragMainCamera BgDragCam;

    //--------------------------------------------
    //Mở rộng trong tương lai những có thể gây leak singleton.
    [Header("Show để debug.")]
    public FXSpawnController fxSpawnController;

    public UnitHealthSpawnController unitHealthSpawnController;

    [Header("Retreat controller.")]
    public RetreatController retreatController;

    [Header("x2 Speep")]
    public GameObject gameSpeed;

    [Header("Start fighting")]
    public StartBattleHandler startBattle;

    [Header("Chỉ dùng để quản lý tắt mở cho đúng.")]
    public GameObject foodHUD;
    public GameObject goldHUD;
    public GameObject holygrailHUD;

    [Header("TrainingGuideButtonController")]
    public TrainingGuideButtonController trainingGuideButtonController;

    [Header("GameDesign cần set trường hợp này.")]
    public WarShipController warShipController;

    [Header("Battle Effect And Info")]
    public BattleInfoEffectUI battleEffect;

    /// <summary>
    /// Set in Awake and returned by getIns. A call made before any Awake has run gets null.
    /// </summary>
    private static BattleTurnController ins;

    /// <summary>
    /// startTurn sets this to true when a turn is really played. The first time onUnitOutOfSkill
    /// sees the end condition it clears the flag, so that method schedules endTurn at most once per
    /// turn.
    /// </summary>
    private bool canCallEndOfTurn;

    /// <summary>
    /// Set by win to whether the winning side equals the adapter's blueSide. cleanBattle resets it
    /// to false.
    /// </summary>
    private bool _isWin;

    [Header("All game cameras.")]
    public Transform mainCameraTransform;
    public Transform leftCameraTransform;
    public Transform rightCameraTransform;

    [Header("SubmitAskForHelpController")]
    public SubmitAskForHelpController submitAskForHelpController;

    /// <summary>
    /// The conversation opened by alertFullGoldStorage. cleanBattle destroys it if it still exists.
    /// </summary>
    private GameObject go_Saying;

    [Header("Thời gian để units di chuyển vào battle.")]
    public float moveToBattleTime = 3f;
    [Header("Thời gian để camera chạy review lại toàn bộ đội quân.")]
    public float cameraReviewTime = 3f;

    /// <summary>
    /// Singleton accessor that other controllers use to reach the battle.
    /// </summary>
    public static BattleTurnController getIns()
    {
        return BattleTurnController.ins;
    }

    /// <summary>
    /// Awake runs before this object's OnEnable and Start, so code reached from initOnEnable can
    /// already use getIns.
    /// </summary>
    private void Awake()
    {
        BattleTurnController.ins = this;
    }
    /// <summary>
    /// Set only in win. winUnitList picks its list from this side.
    /// </summary>
    [HideInInspector]
    public UnitSide winSide;

    /// <summary>
    /// Runs on every enable. It resets anchors, speed, panels and cameras and puts battleStep back
    /// to Init, so Update can take up a new adapter.
    /// </summary>
    private void OnEnable()
    {
        this.initOnEnable();
        NewUserFunnelTracking.instance.trackingBattleScene();
    }

    /// <summary>
    /// handleContinueBattle also calls this method, to reset the scene before a follow-up battle.
    /// </summary>
    public void initOnEnable()
    {
        // Restoring the anchors undoes the outward shifts that gate deaths made in the previous
        // battle.
        leftArmyAnchor = new Vector3(-10, -1, 0);
        rightArmyAnchor = new Vector3(10, -1, 0);
        // Xử lý bài hát
        SoundEffectController.playBackgroundMusic(SoundType.Battle_1a);

        // The battle starts at normal speed, and the speed, retreat, start, guide and spell panels
        // stay hidden until later phases turn them on.
        gameSpeedVal = 1;
        retreatController.gameObject.SetActive(false);
        gameSpeed.SetActive(false);
        startBattle.gameObject.SetActive(false);
        trainingGuideButtonController.gameObject.SetActive(false);
        spellController.gameObject.SetActive(false);
        //Xử lý Camera

        this.battleStep = BattleStep.Init;
        this.BgDragCam.enabled = true;

        // The main camera starts wide at startOrthographicSize, while the side cameras are preset
        // to the zoom size. zoomCamera later lerps the main camera down to that zoom size.
        Camera.main.orthographicSize = BattleCameraResolver.startOrthographicSize;
        battleCameraController.leftCamera.orthographicSize = BattleCameraResolver.zoomOrthographicSize;
        battleCameraController.rightCamera.orthographicSize = BattleCameraResolver.zoomOrthographicSize;

        // Only x is re-centred to 0; the camera keeps its y and z.
        Vector3 defaultMainCameraPosition = this.mainCameraTransform.position;
        defaultMainCameraPosition.x = 0;
        this.mainCameraTransform.position = defaultMainCameraPosition;

        mainCameraTransform.gameObject.SetActive(true);
        leftCameraTransform.gameObject.SetActive(false);
        rightCameraTransform.gameObject.SetActive(false);
    }

    /// <summary>
    /// This property, like the other adapter-backed ones below, reads _battleDataAdapter directly.
    /// It can only be used between the adapter pickup in Update (or changeBattleData) and
    /// cleanBattle, which sets the field to null.
    /// </summary>
    public BattleType battleType
    {
        get { return this._battleDataAdapter.battleType; }
    }


    //Components
    [SerializeField]
    private IBattleAdapter _battleDataAdapter;
    public IBattleAdapter battleDataAdapter
    {
        get { return this._battleDataAdapter; }
    }
    //------Public data.

    public int landId
    {
        get { return this._battleDataAdapter.landId; }
    }

    //Battle Adapter

    public ISFSObject leftRunes
    {
        get
        {
            return this._battleDataAdapter.leftRunes;
        }
    }

    public ISFSObject rightRunes
    {
        get
        {
            return this._battleDataAdapter.rightRunes;
        }
    }

    /// <summary>
    /// Chooses the rune set of the player's side. changeGate and changeTower apply it to freshly
    /// spawned buildings.
    /// </summary>
    public ISFSObject playerRunes
    {
        get
        {
            return this.playerSide == UnitSide.Left
                ? this.leftRunes
                : this.rightRunes;
        }
    }

    public BattlePlace battlePlace
    {
        get { return this._battleDataAdapter.battlePlace; }
    }

    public BattleCondition battleCondition
    {
        get { return this._battleDataAdapter.battleCondition; }
    }

    public bool isTutorial { get { return this._battleDataAdapter.isTutorialBattle; } }
    public UnitSide playerSide
    {
        get { return this._battleDataAdapter.playerSide; }
    }


    //unit side
    public List<UnitV2> myUnits
    {
        // Returns the live list itself, not a copy, so callers such as postChangedUnits sort and
        // edit the player's actual list.
        get { return this.playerSide == UnitSide.Left ? this.leftUnits : this.rightUnits; }
    }

    public List<UnitV2> myUnitsNextTurn
    {
        // Also returns the live next-turn list, which postChangedUnits clears and refills.
        get { return this.playerSide == UnitSide.Left ? this.leftUnitsNextTurn : this.rightUnitsNextTurn; }
    }

    /// <summary>
    /// Filled only by mathPower, from getPowerBySide.
    /// </summary>
    private float _leftPower;
    private float _rightPower;

    public float leftPower
    {
        get { return this._leftPower; }
    }

    public float rightPower
    {
        get { return this._rightPower; }
    }

    /// <summary>
    /// Snapshot taken by getMyCasualty when a win or retreat happens, and exposed through
    /// myCasualty.
    /// </summary>
    private ISFSObject _myCasualty;

    public ISFSObject myCasualty { get { return this._myCasualty; } }

    public bool isWin { get { return this._isWin; } }

    /// <summary>
    /// Until win has set winSide, this returns the list of whichever side winSide holds by default.
    /// </summary>
    public List<UnitV2> winUnitList
    {
        get
        {
            return this.winSide == UnitSide.Left
                ? this.leftUnits
                : this.rightUnits;
        }
    }

    //Debug purpose.
    private void logRequiredComponent(string component)
    {
    }

    /// <summary>
    /// Builds attackOrders. The null checks that follow only pass component names to
    /// logRequiredComponent.
    /// </summary>
    private void Start()
    {
        initAttackOrders();

        if (this.unitSpawnController == null) logRequiredComponent("unitSpawnController");
        if (this.environmentSpawnController == null) logRequiredComponent("environmentSpawnController");
        if (this.furyController == null) logRequiredComponent("furyController");
        if (this.spellController == null) logRequiredComponent("spellController");
        if (this.fxSpawnController == null) logRequiredComponent("fxSpawnController");
        if (this.retreatController == null) logRequiredComponent("retreatController");
        if (this.startBattle == null) logRequiredComponent("startBattle");
        if (this.battleEffect == null) logRequiredComponent("battleEffect");
        if (this.trainingGuideButtonController == null) logRequiredComponent("trainingGuideButtonController");
    }

    /// <summary>
    /// One round is nine turns: buildings first, then skirmishers, supporters, infantry and
    /// cavalry. Each of these types appears twice, with true as the second constructor argument on
    /// its first entry and false on its second. startTurn indexes this array modulo its length, so
    /// adding or removing entries changes the round length and where rounds begin.
    /// </summary>
    private void initAttackOrders()
    {
        this.attackOrders = new TurnObject[9];
        this.attackOrders[0] = new TurnObject(ArmyType.Building, false);
        this.attackOrders[1] = new TurnObject(ArmyType.Skirmisher, true);
        this.attackOrders[2] = new TurnObject(ArmyType.Skirmisher, false);
        this.attackOrders[3] = new TurnObject(ArmyType.Supporter, true);
        this.attackOrders[4] = new TurnObject(ArmyType.Supporter, false);
        this.attackOrders[5] = new TurnObject(ArmyType.Infantry, true);
        this.attackOrders[6] = new TurnObject(ArmyType.Infantry, false);
        this.attackOrders[7] = new TurnObject(ArmyType.Cavalry, true);
        this.attackOrders[8] = new TurnObject(ArmyType.Cavalry, false);
    }
    public float gameSpeedVal;

    /// <summary>
    /// The button sound plays in every case. During the spell phase, a speed button also acts as
    /// the start button: outside a replay it first calls startBattle.startBattle(), while in a
    /// replay it returns without changing the speed. Otherwise the new speed is stored and the
    /// speed panel is hidden.
    /// </summary>
    public void setGameSpeed(float speed)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        if (this.battleStep == BattleStep.UseSpell)
        {
            if (this.battleDataAdapter.isReplayBattle)
            {
                return;
            }
            else
            {
                this.startBattle.startBattle();
            }
        }
        this.gameSpeedVal = speed;
        this.gameSpeed.SetActive(false);
    }

    /// <summary>
    /// Runs each unit's late step, left side before right, only in the three live battle steps.
    /// </summary>
    private void LateUpdate()
    {
        if (this.battleStep == BattleStep.InGame
            || this.battleStep == BattleStep.UseSpell
            || this.battleStep == BattleStep.Retreat
            )
        {
            int i = 0;
            for (i = 0; i < this.leftUnits.Count; i++)
                this.leftUnits[i].LateUpdateMe();

            for (i = 0; i < this.rightUnits.Count; i++)
                this.rightUnits[i].LateUpdateMe();
        }
    }

    /// <summary>
    /// The fixed-step order is projectile positions, unit positions (left, then right), unit logic,
    /// projectile logic, then the queued damage. After that come finished skill effects, the FX of
    /// dead units and the infantry countdown. Because damage is only applied after all these loops,
    /// every unit and projectile acts on the same state within one step.
    /// </summary>
    private void FixedUpdate()
    {
        if (this.battleStep == BattleStep.InGame
            || this.battleStep == BattleStep.UseSpell
            || this.battleStep == BattleStep.Retreat
            )
        {
            int i = 0;
            for (i = 0; i < projectileList.Count; i++)
                this.projectileList[i].FixedUpdatePosition();

            for (i = 0; i < this.leftUnits.Count; i++)
                this.leftUnits[i].FixedUpdatePosition();

            for (i = 0; i < this.rightUnits.Count; i++)
                this.rightUnits[i].FixedUpdatePosition();

            for (i = 0; i < this.leftUnits.Count; i++)
                this.leftUnits[i].FixedUpdateMe();

            for (i = 0; i < this.rightUnits.Count; i++)
                this.rightUnits[i].FixedUpdateMe();

            for (i = 0; i < this.projectileList.Count; i++)
                this.projectileList[i].FixedUpdateMe();

            this.processDamageEffect();

            for (i = 0; i < this.skillEffectList.Count; i++)
            {
                // Finished effects are collected first, so skillEffectList is not changed while it
                // is being scanned, even if release takes the effect out of it.
                if (this.skillEffectList[i].isFinished)
                {
                    this.finishedSkillEffectList.Add(this.skillEffectList[i]);
                }
            }

            // Released in reverse order, then the scratch list is emptied for the next step.
            for (i = this.finishedSkillEffectList.Count - 1; i >= 0; i--)
            {
                //Bỏ ra khỏi danh sách effect.
                this.finishedSkillEffectList[i].release();
            }

            this.finishedSkillEffectList.Clear();

            //Chỉ vòng lặp FX
            if (this.deadUnitList.Count > 0)
            {
                // Units that died this step are already gone from the live lists, so their FX and
                // sound get one more update here before the list is emptied.
                for (i = 0; i < this.deadUnitList.Count; i++)
                {
                    deadUnitList[i].updateFX();
                    deadUnitList[i].updateSoundFX();
                }

                deadUnitList.Clear();
            }

            // Counts down the FixedUpdate ticks set by startInfantryTurnCooldown. Reaching zero
            // calls endInfantryTurnCooldown exactly once, and a count already at zero stays idle.
            if (this.infantryTurnCount > 0)
            {
                this.infantryTurnCount--;
                if (this.infantryTurnCount == 0)
                {
                    this.endInfantryTurnCooldown();
                }
            }
        }
    }

    private void Update()
    {
        // Time-scale handling runs every frame, whatever the battle step.
        BattleTimeScaleController.getIns().update();

        // The adapter is taken up only while the step is Init, one is waiting in RuntimeCenterData
        // and none is held. This happens once per battle, until cleanBattle clears
        // _battleDataAdapter.
        if (this.battleStep == BattleStep.Init && RuntimeCenterData.currentBattleAdpater != null && this._battleDataAdapter == null)
        {
            this._battleDataAdapter = RuntimeCenterData.currentBattleAdpater;
            this.startSimulation();
            TipsButton.instance.checkBattleData(this._battleDataAdapter);
        }

        // Per-frame order: skill effects, projectile positions, unit positions, unit logic,
        // projectile logic, unit FX and sound, and FX spawner positions. A pending end of turn is
        // handled last.
        if (this.battleStep == BattleStep.InGame
            || this.battleStep == BattleStep.UseSpell
            || this.battleStep == BattleStep.Retreat
            )
        {
            int i = 0;
            for (i = 0; i < this.skillEffectList.Count; i++)
            {
                this.skillEffectList[i].UpdateMe();
            }

            for (i = 0; i < projectileList.Count; i++)
            {
                this.projectileList[i].UpdatePosition();
            }

            for (i = 0; i < this.leftUnits.Count; i++)
            {
                this.leftUnits[i].UpdatePosition();
            }

            for (i = 0; i < this.rightUnits.Count; i++)
            {
                this.rightUnits[i].UpdatePosition();
            }

            for (i = 0; i < this.leftUnits.Count; i++)
            {
                this.leftUnits[i].UpdateMe();
            }

            for (i = 0; i < this.rightUnits.Count; i++)
            {
                this.rightUnits[i].UpdateMe();
            }


            for (i = 0; i < projectileList.Count; i++)
            {
                this.projectileList[i].UpdateMe();
            }
            //Riêng thằng FX sẽ chạy để update (move).
            for (i = 0; i < this.leftUnits.Count; i++)
            {
                this.leftUnits[i].updateFX();
                this.leftUnits[i].updateSoundFX();
            }

            for (i = 0; i < this.rightUnits.Count; i++)
            {
                this.rightUnits[i].updateFX();
                this.rightUnits[i].updateSoundFX();
            }
            fxSpawnController.updatePosition();

            // A turn change asked for during this frame takes effect here, after every update
            // above has finished.
            if (this.allowEndTurn)
            {
                this.allowEndTurn = false;
                this.delayStartNewTurn();
            }
        }

        // The environment, camera and health bar positions are updated in every step, not only
        // during play.
        if (this.environmentController != null)
        {
            this.environmentController.UpdateMe();
        }

        BattleCameraController.getIns().UpdatePosition();

        unitHealthSpawnController.updatePosition();
    }

    /// <summary>
    /// Decides what follows a finished turn. A retreat runs if willRetreat is set or the user
    /// actions hold a retreat at the current battleTurnCount. Otherwise prepareForNewTurn revives
    /// units and checks for a winner. If the battle goes on, all skills are force-ended, layout and
    /// camera are reset and showRoundInfo starts the next turn. If prepareForNewTurn finds a
    /// winner, win has already run and the step becomes End.
    /// </summary>
    private void delayStartNewTurn()
    {
        FurySkillShowingController.getIns().endShowWhenTurnChanged();
        if (this.willRetreat || this.battleDataAdapter.userActions.hasRetreat(this.battleTurnCount))
        {
            this.retreat();
        }
        else if (this.prepareForNewTurn())
        {
            foreach (var v2 in leftUnits)
            {
                v2.forceEndAllSkill();
            }
            foreach (var v2 in rightUnits)
            {
                v2.forceEndAllSkill();
            }
            this.reLayout();
            BattleCameraController.getIns().prepareForNewTurn();
            this.showRoundInfo();
        }
        else
        {
            this.spellEnableAll();
            this.battleStep = BattleStep.End;
        }
    }

    /// <summary>
    /// Swaps in an adapter resolved from raw data, re-centres the main camera on x and destroys
    /// every unit GameObject on both sides before emptying the two live lists. Unity destroys
    /// objects at the end of the frame, but the lists are emptied at once.
    /// </summary>
    public void changeBattleData(ISFSObject newBattleData)
    {
        this._battleDataAdapter = BattleAdapterResolver.resolve(newBattleData);
        Vector3 defaults = this.mainCameraTransform.position;
        defaults.x = 0;
        this.mainCameraTransform.position = defaults;

        for (int i = this.rightUnits.Count - 1; i >= 0; i--)
        {
            GameObject.Destroy(this.rightUnits[i].gameObject);
        }
        for (int i = this.leftUnits.Count - 1; i >= 0; i--)
        {
            GameObject.Destroy(this.leftUnits[i].gameObject);
        }

        this.rightUnits.Clear();
        this.leftUnits.Clear();
    }

    /// <summary>
    /// spawnUnits fills leftUnits by reference from the adapter's left unit data. The right-side
    /// method below mirrors this.
    /// </summary>
    private void setLeftUnits()
    {
        ISFSObject leftUnitDict = this.battleDataAdapter.leftUnitInBattle;
        this.unitSpawnController.spawnUnits(leftUnitDict, UnitSide.Left, ref this.leftUnits);
    }

    private void setRightUnits()
    {
        ISFSObject rightUnitDict = this.battleDataAdapter.rightUnitInBattle;
        this.unitSpawnController.spawnUnits(rightUnitDict, UnitSide.Right, ref this.rightUnits);
    }

    /// <summary>
    /// Heroes are spawned only when the adapter's hero object exists and has at least one key.
    /// leftHeroUnits is then replaced and the heroes are appended to leftUnits.
    /// </summary>
    private void setLeftHeroes()
    {
        ISFSObject heroDict = this._battleDataAdapter.leftHeroInBattle;
        if (heroDict != null)
        {
            string[] heroIds = heroDict.GetKeys();

            if (heroIds.Length > 0)
            {
                this.leftHeroUnits = this.unitSpawnController.spawnHeros(heroDict, UnitSide.Left);
                this.leftUnits.AddRange(this.leftHeroUnits);
            }
        }
    }

    private void setRightHeroes()
    {
        ISFSObject heroDict = this._battleDataAdapter.rightHeroInBattle;
        if (heroDict != null)
        {
            string[] heroIds = heroDict.GetKeys();

            if (heroIds.Length > 0)
            {
                this.rightHeroUnits = this.unitSpawnController.spawnHeros(heroDict, UnitSide.Right);
                this.rightUnits.AddRange(this.rightHeroUnits);
            }
        }
    }

    /// <summary>
    /// Nothing is spawned for a null or empty id array; otherwise the buildings replace
    /// myBuildingList and are appended to leftUnits.
    /// </summary>
    private void setLeftBuildings()
    {
        int[] buildingIds = this._battleDataAdapter.leftBuildings;
        if (buildingIds != null && buildingIds.Length > 0)
        {
            this.myBuildingList = BuildingSpawnController.instance.spawn(buildingIds, UnitSide.Left);
            this.leftUnits.AddRange(this.myBuildingList);
        }
    }

    private void setRightBuildings()
    {
        int[] buildingIds = this._battleDataAdapter.rightBuildings;
        if (buildingIds != null && buildingIds.Length > 0)
        {
            this.oponentBuildingList = BuildingSpawnController.instance.spawn(buildingIds, UnitSide.Right);
            this.rightUnits.AddRange(this.oponentBuildingList);
        }
    }

    /// <summary>
    /// Builds the whole battle from the adapter, in a set order. HUDs come first, then the fury
    /// data, then units, heroes and buildings appended to the live lists. Both lists are sorted,
    /// and the sorted lists are snapshotted into the next-turn lists before layout, so revivals
    /// later restore that order. Environment, spells, targeting, runes, warships, rewards, power
    /// and the rune panel follow, and loading of resources is deferred to a coroutine.
    /// </summary>
    public void initBattleWithData()
    {
        this.foodHUD.SetActive(this.battleDataAdapter.foodHUDActive);
        this.goldHUD.SetActive(this.battleDataAdapter.goldHUDActive);
        this.holygrailHUD.SetActive(this.battleDataAdapter.holygrailHUDActive);

        // Keeps this adapter in RuntimeCenterData even after cleanBattle clears the field here.
        RuntimeCenterData.lastBattleAdapter = this._battleDataAdapter;
        this.furyController.loadJsonData();

        this.setBattleType();

        this.setLeftUnits();
        this.setRightUnits();

        //Tạo hero sau cái cuối để phép tính layout theo unit đúng.
        this.setLeftHeroes();
        this.setRightHeroes();

        //Tạo buildings để layout đúng.
        this.setLeftBuildings();
        this.setRightBuildings();

        //---------------------------
        // Sắp xếp lại thứ tự quân đội.
        UnitSort.sort(this.leftUnits);
        UnitSort.sort(this.rightUnits);
        //----

        //Clone phục vụ việc mất hiệu ứng lần thứ 2.
        this.leftUnitsNextTurn = new List<UnitV2>(this.leftUnits);
        this.rightUnitsNextTurn = new List<UnitV2>(this.rightUnits);

        // Layout
        this.updateLeftUnitLayout();
        this.updateRightUnitLayout();

        //-----

        this.environmentController = this.environmentSpawnController.spawnEnvironment(this.battlePlace, this.battleCondition);
        this.spellController.init();

        FindTargetController.getIns().init(this);


        // Runes are applied after sorting and spawning, so heroes and buildings receive them too.
        // On the right side, applyRunes also blesses units picked by elite runes.
        this.applyRunes(this.leftUnits, this.leftRunes);
        this.applyRunes(this.rightUnits, this.rightRunes);

        this.warShipController.init();

        RewardBattleController.getIns().init();
        EnemyBattleInfoController.getIns().check();
        this.battleScoutController.setData();

        this.unitTotalController.updateUI();
        //Math power
        this.mathPower();


        this.battleScoutController.mathPowerBanlance();
        this.initRuneBattle();
        // Resource loading starts on a coroutine, so it runs at the end of this frame rather than
        // inside this call.
        this.StartCoroutine(this.loadRequiredResources());

        //UA
        new UABattleTracking((int)this.battleType, 0, 1989).track();
    }

    /// <summary>
    /// Waits for the end of the frame, then loads resources for every unit on both sides, the
    /// environment and the FX spawner. Only after all loads have finished does it run each
    /// post-load step, in the same order.
    /// </summary>
    private IEnumerator loadRequiredResources()
    {
        yield return new WaitForEndOfFrame();

        int i = 0;
        for (i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].loadRequiredResources();
        }

        for (i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].loadRequiredResources();
        }

        this.environmentController.loadRequiredResources();
        this.fxSpawnController.loadRequiredResources();

        for (i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].postLoadRequiredResources();
        }

        for (i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].postLoadRequiredResources();
        }

        this.environmentController.postLoadRequiredResources();
        this.fxSpawnController.postLoadRequiredResources();
    }

    /// <summary>
    /// A replay shows the runes of both sides. A live battle only prepares the opponent's runes:
    /// the right side's when the player is on the left, and the left side's otherwise.
    /// </summary>
    private void initRuneBattle()
    {
        if (this.battleDataAdapter.isReplayBattle)
        {
            this.initLeftRune();
            this.initRightRune();
        }
        else if (this.battleDataAdapter.playerSide == UnitSide.Left)
        {
            this.initRightRune();
        }
        else
        {
            this.initLeftRune();
        }
    }

    /// <summary>
    /// Skipped when the adapter has no rune object for the left side. initRightRune below does the
    /// same for the right side.
    /// </summary>
    private void initLeftRune()
    {
        if (this.battleDataAdapter.leftRunes != null)
        {
            this.battleRuneController.setDataBe4Show(
            this.battleDataAdapter.leftRunes, UnitSide.Left);
        }
    }

    private void initRightRune()
    {
        if (this.battleDataAdapter.rightRunes != null)
        {
            this.battleRuneController.setDataBe4Show(
            this.battleDataAdapter.rightRunes, UnitSide.Right);
        }
    }

    /// <summary>
    /// Runes are shown on the first unit of each side. On the right, a gate at index 0 is skipped
    /// in favour of the next unit, if there is one.
    /// </summary>
    private void showRuneInBattle()
    {
        if (this.leftUnits.Count > 0)
        {
            this.battleRuneController.showRune(this.leftUnits[0]);
        }

        if (this.rightUnits.Count > 0)
        {
            if (this.rightUnits[0].isGate() && this.rightUnits.Count > 1)
            {
                this.battleRuneController.showRune(this.rightUnits[1]);
            }
            else
            {
                this.battleRuneController.showRune(this.rightUnits[0]);
            }
        }
    }

    /// <summary>
    /// Does nothing for a null rune object or an empty list. Elite blessing is considered only when
    /// the first unit is on the right side. A non-zero unitTypeChange limits that blessing to one
    /// unit type (changeTroop passes the new type); otherwise all types in the list are considered.
    /// Every non-null unit then gets applyRune, whether blessed or not.
    /// </summary>
    private void applyRunes(List<UnitV2> units, ISFSObject runes, int unitTypeChange = 0)
    {
        if (runes != null && units.Count > 0)
        {
            UnitV2 unitv2 = null;
            if (units[0].unitSide == UnitSide.Right)
            {
                ISFSObject blessingRunes = RuneManager.prepareRuneElite(runes);
                if (blessingRunes != null)
                {
                    List<int> unitTypeIds;
                    ISFSObject runeUnitTypes = null;
                    if (unitTypeChange != 0)
                    {
                        unitTypeIds = new List<int>();
                        unitTypeIds.Add(unitTypeChange);
                    }
                    else
                    {
                        unitTypeIds = RuneManager.prepareUnitTypes(units);
                    }


                    runeUnitTypes = RuneManager.prepareUnitTypeToBlessing(
                    blessingRunes, unitTypeIds);
                    if (runeUnitTypes != null)
                    {
                        this.doBlessingByRune(runeUnitTypes, units, runes);
                    }
                }
            }

            for (int i = 0; i < units.Count; i++)
            {
                unitv2 = units[i];
                if (unitv2 != null)
                {
                    unitv2.applyRune(runes);
                }
            }
        }
    }

    /// <summary>
    /// Each key is a unit type id written as a decimal string, mapped to how many units of that
    /// type to bless; int.Parse throws on any other key. For example, key "12" with value 3 blesses
    /// three of the units whose unitTypeId is 12. The helper list is cleared and reused for each
    /// key.
    /// </summary>
    public void doBlessingByRune(ISFSObject objectBlessing, List<UnitV2> units, ISFSObject runes)
    {
        string[] keys = objectBlessing.GetKeys();
        int count;
        int unitType;
        List<UnitV2> unitOfSameTypes = new List<UnitV2>();
        for (int i = 0; i < keys.Length; i++)
        {
            unitOfSameTypes.Clear();

            unitType = int.Parse(keys[i]);
            count = objectBlessing.GetInt(keys[i]);
            for (int j = 0; j < units.Count; j++)
            {
                if (units[j].unitTypeId == unitType)
                {
                    unitOfSameTypes.Add(units[j]);
                }
            }
            this.blessingByList(unitOfSameTypes, count, runes);
        }
    }

    /// <summary>
    /// If count reaches the list size, every unit is blessed. Otherwise count distinct indices are
    /// drawn from the adapter's random source. Each blessing also re-adds click handlers to all
    /// units. A count of zero blesses nothing.
    /// </summary>
    public void blessingByList(List<UnitV2> units, int count, ISFSObject runes)
    {
        if (count >= units.Count)
        {
            int index;
            for (index = 0; index < units.Count; index++)
            {
                units[index].blessingDefRune(runes);
                this.addClickOnUnitHandlerToUnit();
            }
        }
        else
        {
            int index = -1;
            List<int> handeled = new List<int>();
            for (int i = 0; i < count; i++)
            {
                index = this.battleDataAdapter.randomAdapter.random(0, units.Count);
                // A repeated index undoes the loop step, so the loop only moves on after a new
                // index is blessed. For example, count 2 over five units keeps drawing until two
                // different indices have been hit.
                if (handeled.Contains(index))
                {
                    i--;
                    continue;
                }
                units[index].blessingDefRune(runes);
                this.addClickOnUnitHandlerToUnit();
                handeled.Add(index);
            }
        }
    }

    /// <summary>
    /// Only a TrainingGround battle shows the guide button, and only when the adapter allows
    /// changing unit quantity.
    /// </summary>
    private void setBattleType()
    {
        if (this.battleType == BattleType.TrainingGround)
        {
            this.trainingGuideButtonController.gameObject.SetActive(
                this._battleDataAdapter.allowChangeUnitQuantity);
        }
    }

    /// <summary>
    /// The scout cooldown is hidden in replays, TrainingGround and BlackFortress lands 110 and 120,
    /// and started in all other battles. The rest runs in one call: the step is set to Init, the
    /// scout panel is shown, army info is hidden, initBattleWithData builds the battle and
    /// moveToBattle goes straight on to the review or spell phase.
    /// </summary>
    public void startSimulation()
    {
        if (this.battleDataAdapter.isReplayBattle || this.battleType == BattleType.TrainingGround)
        {
            this.battleScoutCooldownController.gameObject.SetActive(false);
        }
        else
        {
            if (this.battleType == BattleType.BlackFortress)
            {
                if (this.landId == 110 || this.landId == 120)
                {
                    this.battleScoutCooldownController.gameObject.SetActive(false);
                }
                else
                {
                    this.battleScoutCooldownController.gameObject.SetActive(true);
                    this.battleScoutCooldownController.startCooldown();
                }
            }
            else
            {
                this.battleScoutCooldownController.gameObject.SetActive(true);
                this.battleScoutCooldownController.startCooldown();
            }
        }


        this.battleStep = BattleStep.Init;
        this.battleScoutController.show();
        this.allBattleArmyInfo.hide();

        this.initBattleWithData();
        this.moveToBattle();
    }

    #region BATTLE BEGIN
    //--------------BATTLE BẮT ĐẦU---------------//
    public void moveToBattle()
    {
        //Không được animation di chuyển gì hết nữa.
        this.endOfMoveToBattlePhase();
    }

    //Callback
    public void endOfMoveToBattlePhase()
    {
        // Runs while the step is still Init, so active warships are laid out too.
        reLayout();
        //Kiểm tra xem có thằng nào con ko nếu thắng chuyển toàn bộ unit sang đi + dialog.

        if (this._battleDataAdapter.allowReviewStage)
        {
            this.changeToUserReview();
        }
        else
        {
            // Without a review stage, the camera size is set here and dragging is switched off
            // before the spell phase. zoomCamera only animates when the size is above the zoom
            // size.
            Camera.main.orthographicSize = 5.7f;
            this.BgDragCam.enabled = false;
            this.preStartBattleTurn();
        }

        // The tutorial flow receives the GameObjects of the left units. When it does not take
        // over, the gold-storage alert is queued with Invoke and runs after this call returns.
        List<GameObject> unitGoList = new List<GameObject>();
        for (int i = 0; i < this.leftUnits.Count; i++)
        {
            unitGoList.Add(this.leftUnits[i].gameObject);
        }
        if (!TutorialFlowController.Instance.onBattleShowed(
            this.landId, this.battleType, unitGoList))
        {
            this.Invoke("alertFullGoldStorage", 0.0f);
        }
    }

    /// <summary>
    /// Shows the alert only when the adapter reports a full gold storage. The scout panel is
    /// hidden, and the conversation calls endOfConversation when it ends.
    /// </summary>
    private void alertFullGoldStorage()
    {
        if (this._battleDataAdapter.alertFullGoldStorage())
        {
            BattleScoutController.getIns().hide();
            this.go_Saying = SayingByEventController.conversation(ConversationType.Lyrics_WarningUpgradeGoldStorage, this, "endOfConversation");
            this.go_Saying.SetActive(true);
        }
    }

    /// <summary>
    /// The scout panel comes back only if the battle has not entered play while the conversation
    /// was open.
    /// </summary>
    private void endOfConversation()
    {
        if (this.battleStep != BattleStep.InGame)
        {
            BattleScoutController.getIns().scrollUp();
        }
    }

    //------------ Dùng nếu có thể Spell pha. 
    public void preStartBattleTurn()
    {
        // Enters the spell phase. It hides warships (re-laying out if they were active), runes,
        // bullseyes, HUDs and menus, enables army info and attaches the click and drag handlers to
        // every unit. It extends the bound with the player's tower and locks that tower's layout,
        // re-initialises targeting for the new positions and starts the zoom and review.
        battleScoutCooldownController.forceStop();
        this.battleStep = BattleStep.UseSpell;
        //Quân đội xuất hiện hết cả góc độ cần đánh sẵn tại đây.

        //UA
        new UABattleTracking((int)this.battleType, 1, 1989).track();

        this.warShipController.hideAllWarship();
        if (this.warShipController.isActive)
        {
            this.reLayout();
        }
        this.battleRuneController.hideRune();
        this.clearAllBullseye();

        this.trainingGuideButtonController.gameObject.SetActive(false);
        this.unitTotalController.show(false);
        UnitMenuController.getIns().show(false);

        EnemyBattleInfoController.getIns().gameObject.SetActive(false);
        RewardBattleController.getIns().gameObject.SetActive(false);

        this.foodHUD.SetActive(false);
        this.goldHUD.SetActive(false);
        this.holygrailHUD.SetActive(false);

        this.allBattleArmyInfo.enable();
        this.battleScoutController.hide();

        this.addClickOnUnitHandlerToUnit();
        this.addDragMainCameraToUnit();

        // The tower is taken from the last slot of the player's live list; without one, the bound
        // and lock steps are skipped.
        UnitV2 tower = this.playerSide == UnitSide.Left ? this.leftTower() : this.rightTower();
        if (tower != null)
        {
            this.updateArmyBound(tower);
            tower.isLockLayout = true;
        }

        //Update find target (Vẫn còn rất nhiều bug vì layout)
        FindTargetController.getIns().init(this);

        this.StartCoroutine(this.zoomCamera());
        BattleCountUserLevelPerSession.instance.tracking();
    }

    /// <summary>
    /// With overtime 0.3 and smoothness 0.01, rate is about 0.0333, so t reaches 1 after about 30
    /// steps, each waiting at least 0.01 s. The size is then set exactly to the zoom size, followed
    /// by a 0.8 s pause. If the camera is already at or below the zoom size, the review starts at
    /// once.
    /// </summary>
    private IEnumerator zoomCamera()
    {
        if (Camera.main.orthographicSize > BattleCameraResolver.zoomOrthographicSize)
        {
            float overtime = 0.3f; //0.3s
            float smoothness = 0.01f;
            float rate = smoothness / overtime;
            float t = 0.0f;
            float startSize = Camera.main.orthographicSize;

            var delay = new WaitForSeconds(smoothness);
            while (t < 1.0f)
            {
                t += rate;
                Camera.main.orthographicSize = Mathf.Lerp(startSize, BattleCameraResolver.zoomOrthographicSize, t);
                yield return delay;
            }
            Camera.main.orthographicSize = BattleCameraResolver.zoomOrthographicSize;
            yield return new WaitForSeconds(0.8f);
        }

        //Start Review
        ReviewLeftToRightCameraController.getIns().run();
    }

    /// <summary>
    /// Only acts in the spell phase. With a spell stage, it shows the effect and opens the start
    /// cooldown after 1 s; a replay also stops the cooldowns, hides the back button and plays
    /// recorded spells. Without a spell stage, it hides retreat, shows the speed button except in
    /// tutorials and BlackFortress lands 110 and 120, and starts the first turn directly.
    /// </summary>
    public void showTacticsPhaseInfo()
    {
        // Spell or not
        if (this.battleStep == BattleStep.UseSpell)
        {
            if (this._battleDataAdapter.allowSpellStage())
            {
                this.battleEffect.useSpell();
                this.Invoke("showStartCooldownController", 1f);

                if (this.battleDataAdapter.isReplayBattle)
                {
                    this.battleScoutCooldownController.forceStop();
                    this.battleStartCooldownController.forceStop();
                    this.battleScoutController.showBackButton(false);
                    this.useAutoSpell4Replay();
                }
            }
            else
            {
                this.retreatController.gameObject.SetActive(false);
                if (this.battleType == BattleType.BlackFortress)
                {
                    if (this.landId == 110 || this.landId == 120)
                    {
                        this.gameSpeed.SetActive(false);
                    }
                    else
                    {
                        this.gameSpeed.SetActive(!this.isTutorial);
                    }
                }
                else
                {
                    this.gameSpeed.SetActive(!this.isTutorial);
                }
                this.startFirstTurn();
            }
        }
    }

    /// <summary>
    /// The start cooldown, retreat and speed buttons each hide in their own set of cases: replay,
    /// tutorial, and BlackFortress lands 110 and 120. The spell panel and start button are always
    /// shown. The tutorial hook reads spells[1], so the spell controller must hold at least two
    /// spells.
    /// </summary>
    public void showStartCooldownController()
    {
        if (this.battleDataAdapter.isReplayBattle)
        {
            this.battleStartCooldownController.gameObject.SetActive(false);
        }
        else
        {
            if (this.battleType == BattleType.BlackFortress)
            {
                if (this.landId == 110 || this.landId == 120)
                {
                    this.battleStartCooldownController.gameObject.SetActive(false);
                }
                else
                {
                    this.battleStartCooldownController.gameObject.SetActive(true);
                    this.battleStartCooldownController.startCooldown();
                }
            }
            else
            {
                this.battleStartCooldownController.gameObject.SetActive(true);
                this.battleStartCooldownController.startCooldown();
            }
        }


        this.spellController.gameObject.SetActive(true);

        if (this.battleDataAdapter.isReplayBattle)
        {
            this.retreatController.gameObject.SetActive(false);
        }
        else if (this.isTutorial)
        {
            this.retreatController.gameObject.SetActive(false);
        }
        else
        {
            if (this.battleType == BattleType.BlackFortress)
            {
                if (this.landId == 110 || this.landId == 120)
                {
                    this.retreatController.gameObject.SetActive(false);
                }
                else
                {
                    this.retreatController.gameObject.SetActive(true);
                }
            }
            else
            {
                this.retreatController.gameObject.SetActive(true);
            }
        }

        if (this.battleType == BattleType.BlackFortress)
        {
            if (this.landId == 110 || this.landId == 120)
            {
                this.gameSpeed.SetActive(false);
            }
            else
            {
                this.gameSpeed.SetActive(!this.isTutorial);
            }
        }
        else
        {
            this.gameSpeed.SetActive(!this.isTutorial);
        }
        this.startBattle.gameObject.SetActive(true);

        TutorialFlowController.Instance.onBattleUseSpell(
            this.landId, this.battleType, this.spellController.spells[1].gameObject);
    }

    /// <summary>
    /// Lets every unit update which skills it may cast before play. BlackFortress lands 110 and 120
    /// also raise gameSpeedVal to 1.3.
    /// </summary>
    public void clientSendStartBattle()
    {
        battleScoutCooldownController.forceStop();

        //update cac skill cho phep cast.
        for (int i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].onBattlePreStart();
        }
        for (int i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].onBattlePreStart();
        }

        UnitMenuController.getIns().show(false);
        if (this.battleType == BattleType.BlackFortress)
        {
            if (this.landId == 110 || this.landId == 120)
            {
                this.gameSpeedVal = 1.3f;
            }
        }
    }

    #endregion
    #region BATTLE_BEGIN
    //-------------------------TURN-BATTLE IN GAME: part 1---------------------------//
    //Ko the gọi được đến đây nếu như trường hợp số lỉnh ở giữa là 0.
    public void startFirstTurn()
    {
        // Play begins here. Retreat stays hidden in replays, tutorials and BlackFortress lands 110
        // and 120, and those two lands also send their tutorial tracking.
        battleStep = BattleStep.InGame;

        //UA
        new UABattleTracking((int)this.battleType, 2, 1989).track();

        // Button of retreat
        if (this.battleDataAdapter.isReplayBattle)
        {
            this.retreatController.gameObject.SetActive(false);
        }
        else if (this.isTutorial)
        {
            this.retreatController.gameObject.SetActive(false);
        }
        else
        {
            if (this.battleType == BattleType.BlackFortress)
            {
                if (this.landId == 110 || this.landId == 120)
                {
                    if (landId == 110)
                    {
                        new TrackingTutorialStep(TrackingTutorialStep.TutorialStep.BlackFortress110).tracking();
                        new UATutorialTracking("BlackFortress110").track();
                        new UAStandardTutorialTracking().TutorialStep(UAStandardTutorialTracking.TutorialStepEnum.BlackFortress110);
                    }
                    else if (landId == 120)
                    {
                        new TrackingTutorialStep(TrackingTutorialStep.TutorialStep.BlackFortress120).tracking();
                        new UATutorialTracking("BlackFortress120").track();
                        new UAStandardTutorialTracking().TutorialStep(UAStandardTutorialTracking.TutorialStepEnum.BlackFortress120);
                    }

                    this.retreatController.gameObject.SetActive(false);
                }
                else
                {
                    this.retreatController.gameObject.SetActive(true);
                }
            }
            else
            {
                this.retreatController.gameObject.SetActive(true);
            }
        }
        this.startBattle.gameObject.SetActive(false);

        this.environmentController.StartFisrtTurn();

        if (this.battleDataAdapter.isReplayBattle)
        {
            this.battleScoutController.showBackButton(true);
        }

        this.spellEnableAll();

        // The review-phase input is removed from every unit: click handlers, camera-drag handlers
        // and Box2D.
        this.removeClickOnUnitHandlerToUnit();
        this.removeDragMainCameraToUnit();
        this.removeBox2DFromUnit();

        this.BgDragCam.enabled = false;

        for (int i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].onBattleStart();
        }
        for (int i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].onBattleStart();
        }

        this.showRoundInfo();

        this.battleStartCooldownController.forceStop();
        this.battleScoutCooldownController.forceStop();

        this.spellController.gameObject.SetActive(false);

    }

    /// <summary>
    /// At a round boundary (currentTurnIndex a multiple of 9), the round effect plays, skill
    /// effects get notifyRound and startTurn runs 1 s later. At any other index, for example 3,
    /// startTurn runs at once. startTurn checks the boundary again to count the round.
    /// </summary>
    private void showRoundInfo()
    {
        //Kiểm tra xem có phải là Round mới hay không , bắt đầu 1 vòng hiệu ứng xuất hiện.
        //Để đại diện cho riêng loại lính này.
        if ((this.currentTurnIndex % this.attackOrders.Length) == 0)
        {
            this.battleEffect.changeRound();
            //Call all skill effect
            for (int i = 0; i < this.skillEffectList.Count; i++)
            {
                this.skillEffectList[i].notifyRound();
            }
            this.Invoke("startTurn", 1f);
        }
        else
        {
            this.startTurn();
        }
    }

    // Fury
    private bool haveFurySkill(List<UnitV2> unit)
    {
        // True as soon as any unit in the list has a fury skill; an empty list gives false.
        // haveATKSkill below works the same way for ATK skills.
        for (int i = 0; i < unit.Count; i++)
        {
            if (unit[i].isHaveFurySkill())
            {
                return true;
            }
        }

        return false;
    }

    private bool haveATKSkill(List<UnitV2> unit)
    {
        for (int i = 0; i < unit.Count; i++)
        {
            if (unit[i].isHaveATKSkill())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns at once unless the step is InGame, which also stops a delayed Invoke from starting a
    /// turn after a win or retreat.
    /// </summary>
    public void startTurn()
    {
        if (this.battleStep != BattleStep.InGame)
        {
            return;
        }

        // Layout is refreshed and last turn's ATK and turn lists are emptied before this turn's
        // units are chosen.
        this.reLayout();

        //Riset turn
        this.currentLeftATKUnits.Clear();
        this.currentRightATKUnits.Clear();
        this.currentLeftTurnUnits.Clear();
        this.currentRightTurnUnits.Clear();

        //Kiểm tra có phải là Round mới KHÔNG , bắt đầu 1 vòng hiệu ứng xuất hiện.
        if ((this.currentTurnIndex % this.attackOrders.Length) == 0)
        {
            // For example, the first call with index 0 makes battleRoundCount 1, and a later call
            // with index 9 makes it 2.
            this.battleRoundCount++;
            //Chỉ thông báo khi thật sự cần thiết.
            this.environmentController.notifyRound();
            FindTargetController.getIns().onNewRound(this.battleRoundCount);
        }

        // Wraps the index, so 9 becomes 0 and currentTurn cycles through attackOrders.
        this.currentTurnIndex = this.currentTurnIndex % this.attackOrders.Length;
        this.currentTurn = this.attackOrders[currentTurnIndex];


        //Filter tới mỗi loài onTurn.
        //Map qua từng loài.
        for (int i = 0; i < this.leftUnits.Count; i++)
        {
            // The current TurnObject decides, for each live unit, whether this turn belongs to it.
            if (this.currentTurn.isMyTurn(this.leftUnits[i]))
            {
                this.currentLeftATKUnits.Add(this.leftUnits[i]);
            }
        }

        for (int i = 0; i < this.rightUnits.Count; i++)
        {
            if (this.currentTurn.isMyTurn(this.rightUnits[i]))
            {
                this.currentRightATKUnits.Add(this.rightUnits[i]);
            }
        }

        //Nếu cả 2 bên ko có cùng 1 loại skill thì next vòng.
        if ((this.currentLeftATKUnits.Count == 0) && (this.currentRightATKUnits.Count == 0))
        {
            // An empty turn advances the index and asks showRoundInfo for the next one. Away from
            // a round boundary this chains directly into startTurn, so a run of empty turns is
            // skipped within one call until a playable turn or a boundary, which adds the 1 s
            // delay.
            this.currentTurnIndex++;

            this.showRoundInfo();
            return;
        }

        //Xử lý kiểm tra Fury.
        if (this.currentTurn.isFuryTurn)
        {
            // When only one side has a fury skill among this turn's units, the other side's ATK
            // list is emptied so only that side acts. When neither has one, the turn is skipped
            // like an empty turn.
            bool leftHaveFurySkill = this.haveFurySkill(this.currentLeftATKUnits);
            bool rightHaveFurySkill = this.haveFurySkill(this.currentRightATKUnits);

            if (leftHaveFurySkill && rightHaveFurySkill)
            {
                ; // Do nothing.
            }
            else if (leftHaveFurySkill)
            {
                this.currentRightATKUnits.Clear();
            }
            else if (rightHaveFurySkill)
            {
                this.currentLeftATKUnits.Clear();
            }
            else
            {
                this.currentTurnIndex++;
                this.showRoundInfo();
                return;
            }
        }
        else
        {
            if (this.currentTurn.isBuildingTurn())
            {
                // A building turn is played only if some unit in either ATK list has an ATK skill;
                // otherwise it is skipped.
                if (this.haveATKSkill(this.currentLeftATKUnits) || this.haveATKSkill(this.currentRightATKUnits))
                {
                    ; //do nothing
                }
                else
                {
                    this.currentTurnIndex++;
                    this.showRoundInfo();
                    return;
                }
            }
        }


        // From here the turn is played. endTurn may be scheduled once, the turn counter advances
        // and the index moves past this entry.
        this.canCallEndOfTurn = true;

        this.battleTurnCount++;

        this.currentTurnIndex++;

        // The turn lists start as copies of the ATK lists, after any fury filtering above.
        this.currentLeftTurnUnits.AddRange(this.currentLeftATKUnits);
        this.currentRightTurnUnits.AddRange(this.currentRightATKUnits);

        //Onturn
        BattleCameraController.getIns().notifyTurn();
        FindTargetController.getIns().onNewTurn(this.currentTurn);
        this.allBattleArmyInfo.updateFury();
        this.allBattleArmyInfo.changeTurn(this.currentTurn);

        // The casualty snapshot is pushed every played turn, except in tutorials and BlackFortress
        // lands 110 and 120.
        if ((this.landId == 110 || this.landId == 120) && this.battleType == BattleType.BlackFortress)
        {
            ; // Không cần push military. 
        }
        else if (!this.isTutorial)
        {
            this.battleDataAdapter.updateCasualtyEveryTurn(this.getMyCasualty());
        }
    }

    /// <summary>
    /// Notifies skill effects first, then left and right units, of the current turn. On a non-fury
    /// infantry turn it also starts the fixed-step countdown that ends infantry attacks.
    /// </summary>
    public void startTurnAfterCameraMove()
    {
        //Call all skill effect
        for (int i = 0; i < this.skillEffectList.Count; i++)
        {
            this.skillEffectList[i].notifyTurn(this.currentTurn);
        }

        //Call all unit.
        this.notifyTurn(this.leftUnits);
        this.notifyTurn(this.rightUnits);


        //Start count down time for Infantry.
        if (this.currentTurn.armyType == ArmyType.Infantry
        && !this.currentTurn.isFuryTurn)
        {
            this.startInfantryTurnCooldown();
        }
    }

    /// <summary>
    /// Passes currentTurn to each unit in the list, in list order.
    /// </summary>
    private void notifyTurn(List<UnitV2> units)
    {
        for (int i = 0; i < units.Count; i++)
        {
            units[i].notifyTurn(this.currentTurn);
        }
    }

    /// <summary>
    /// Remaining FixedUpdate ticks before infantry attacks are told to end; zero means no countdown
    /// is running.
    /// </summary>
    private int infantryTurnCount;

    /// <summary>
    /// Converts the configured seconds into ticks of 0.032 s, rounding down. For example, 2.0 s
    /// gives 62.5, so 62 ticks. A setting below 0.032 gives 0, and FixedUpdate then never calls
    /// endInfantryTurnCooldown.
    /// </summary>
    private void startInfantryTurnCooldown()
    {
        float infantryTurnCoolDownSec = BattleConstant.getFloat("Infantry ATK Turn Time");
        this.infantryTurnCount = (int)(infantryTurnCoolDownSec / 0.032f);
    }

    /// <summary>
    /// Tells units on both sides, left first, that the infantry window has ended.
    /// </summary>
    private void endInfantryTurnCooldown()
    {
        this.battleNotifyEndInfantryTurn(this.leftUnits);
        this.battleNotifyEndInfantryTurn(this.rightUnits);
    }

    private void battleNotifyEndInfantryTurn(List<UnitV2> units)
    {
        for (int i = 0; i < units.Count; i++)
        {
            units[i].battleNotifyEndInfantryTurn();
        }
    }

    /// <summary>
    /// Ignored outside InGame, so an endTurn Invoke that fires after a win or retreat does nothing.
    /// Several calls within one frame collapse into a single turn change in Update.
    /// </summary>
    public void endTurn()
    {
        if (this.battleStep == BattleStep.InGame)
        {
            this.allowEndTurn = true;
        }
    }

    /// <summary>
    /// With allow false, the revival step is skipped; onUnitDie uses this during the spell phase. A
    /// side counts as out when only dead units or towers remain. When both sides are out at once,
    /// the right side wins.
    /// </summary>
    private bool prepareForNewTurn(bool allow = true)
    {
        if (allow)
        {
            this.addRevivalUnits();
        }

        bool isLeftOutOfUnit = this.isOutOfUnit(this.leftUnits);
        bool isRightOutOfUnit = this.isOutOfUnit(this.rightUnits);

        if (isLeftOutOfUnit && isRightOutOfUnit)
        {
            this.win(this.rightUnits, UnitSide.Right);
            return false;
        }

        if (isLeftOutOfUnit)
        {
            this.win(this.rightUnits, UnitSide.Right);
            return false;
        }

        if (isRightOutOfUnit)
        {
            this.win(this.leftUnits, UnitSide.Left);
            return false;
        }

        return true;
    }

    public bool willRetreat;
    public bool isRetreat;

    /// <summary>
    /// Records the winner and whether it matches the adapter's blueSide. It then moves the winners
    /// off, snapshots casualties and informs the adapter in order: client end, send end, casualty
    /// update (skipped in tutorials) and replay save. After that it resets camera, music, speed and
    /// in-game UI. BlackFortress land 110 opens a conversation that shows the end dialog when it
    /// closes; every other battle shows the dialog after 0.5 s.
    /// </summary>
    private void win(List<UnitV2> units, UnitSide side)
    {
        this.winSide = side;

        this._isWin = this.winSide == this._battleDataAdapter.blueSide;

        //UA - Loss option is not trigger in this process.
        new UABattleTracking((int)this.battleType, 3, this._isWin ? 1 : 0).track();

        this.winMove(units, side);

        this._myCasualty = this.getMyCasualty();

        this._battleDataAdapter.clientEndBattle(this.leftUnits, this.rightUnits, this.winSide);

        this._battleDataAdapter.sendEndBattle(this.leftUnits, this.rightUnits, this.winSide);

        if (!this.isTutorial)
        {
            this._battleDataAdapter.updateCasualty(this.myCasualty);
        }
        this._battleDataAdapter.saveReplay(this.winSide);


        this.saveFile();
        BattleCameraController.getIns().onBattleEnd();

        // Music
        this.playEndGameMusic(side);

        this.gameSpeedVal = 1;
        this.turnOffInGameUI();

        if (this.winSide == this.playerSide)
        {
            if (this.battleType == BattleType.BlackFortress)
            {
                if (this.landId == 110 || this.landId == 120)
                {
                    TutController.ins().setBlackFortressId(this.landId);
                }
            }
        }

        if (this.battleType == BattleType.BlackFortress && this.landId == 110)
        {
            GameObject saying = SayingByEventController.conversation(ConversationType.Lyrics_End_BF1, this, "doShowEndBattleDialog");
            saying.SetActive(true);

        }
        else
        {
            this.showEndBattleDialog(0.5f);
        }
    }

    /// <summary>
    /// Hides the speed, retreat and spell panels and army info at the end of a battle or retreat.
    /// </summary>
    private void turnOffInGameUI()
    {
        this.gameSpeed.SetActive(false);
        this.retreatController.gameObject.SetActive(false);
        this.spellController.gameObject.SetActive(false);
        this.allBattleArmyInfo.hide();
    }

    /// <summary>
    /// Acts only when the next-turn list is longer than the live list, for example live 8 against
    /// next 10. The live list is then replaced by all 10 units in next-turn order, its layout is
    /// rebuilt and targeting is told the side has more units. Equal or shorter next-turn lists
    /// leave everything as it is.
    /// </summary>
    public void addRevivalUnits()
    {
        if (this.leftUnits.Count < this.leftUnitsNextTurn.Count)
        {
            this.leftUnits.Clear();
            this.leftUnits.AddRange(this.leftUnitsNextTurn);
            this.updateLeftUnitLayout();
            FindTargetController.getIns().battleAddMoreUnits(UnitSide.Left);
        }

        if (this.rightUnits.Count < this.rightUnitsNextTurn.Count)
        {
            this.rightUnits.Clear();
            this.rightUnits.AddRange(this.rightUnitsNextTurn);
            this.updateRightUnitLayout();
            FindTargetController.getIns().battleAddMoreUnits(UnitSide.Right);
        }
    }

    /// <summary>
    /// Warships are laid out only during UserReview or Init. Both bounds are invalidated and reset
    /// before each unit's layout call, left side first.
    /// </summary>
    public void reLayout()
    {
        if (this.battleStep == BattleStep.UserReview || this.battleStep == BattleStep.Init)
        {
            if (WarShipController.getIns().isActive)
            {
                WarShipController.getIns().layout();
            }
        }

        this.leftBound.setInvalidate();
        this.rightBound.setInvalidate();

        this.leftBound.resetUnitBound();
        this.rightBound.resetUnitBound();

        for (int i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].layout();
        }

        for (int i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].layout();
        }
    }

    /// <summary>
    /// Counts the side's units of the given army type. With allowHero false, only units whose
    /// isUnit() is true are counted.
    /// </summary>
    public int count(UnitSide side, ArmyType armyType, bool allowHero = true)
    {
        List<UnitV2> units = side == UnitSide.Left ? this.leftUnits : this.rightUnits;

        int result = 0;
        for (int i = 0; i < units.Count; i++)
        {
            if (units[i].armyType == armyType)
            {
                if (allowHero)
                {
                    result++;
                }
                else
                {
                    if (units[i].isUnit())
                    {
                        result++;
                    }
                }
            }

        }

        return result;
    }
    #endregion
    //-------------------------End TURN-BATTLE IN GAME (Update Battle)---------------------------//

    // Được thằng unit gọi nếu mất target.
    public void onUnitOutOfSkill(UnitV2 unit)
    {
        //Tuần tự xóa trong data.
        if (unit.unitSide == UnitSide.Left)
        {
            // Takes the unit out of its side's ATK list. The turn ends only when the flag is still
            // set, the unit's type matches the current turn and both ATK lists are empty. If
            // either side is out of units, a cavalry turn ends at once and any other after 1 s. If
            // the battle goes on, a non-fury cavalry turn waits 1.5 s and every other turn 1 s.
            this.currentLeftATKUnits.Remove(unit);
        }
        else
        {
            this.currentRightATKUnits.Remove(unit);
        }

        BattleCameraController.getIns().battleNotifyUnitOutOfSkill(unit);

        //ConditionP1: Kiểm tra xem có đúng là ATK hết ko.
        //ConditionP2: Kiểm tra xem có phải là thằng unit ATK cuối kg.
        if (this.canCallEndOfTurn
            && unit.armyType == this.currentTurn.armyType
            && this.currentLeftATKUnits.Count == 0
            && this.currentRightATKUnits.Count == 0)
        {
            this.canCallEndOfTurn = false;
            if (this.isOutOfUnit(this.leftUnits) || this.isOutOfUnit(this.rightUnits))
            {
                if (this.currentTurn.armyType == ArmyType.Cavalry)
                {
                    this.endTurn();
                }
                else
                {
                    this.Invoke("endTurn", 1f);
                }
            }
            else
            {
                if (this.currentTurn.armyType == ArmyType.Cavalry
                    && this.currentTurn.isFuryTurn == false)
                {
                    this.Invoke("endTurn", 1.5f);
                }
                else
                {
                    this.Invoke("endTurn", 1f);
                }

            }
        }
    }

    /// <summary>
    /// With removeTower, if the last unit is not a tower, the live list itself is returned, not a
    /// copy. Otherwise a copy without its last element is returned: for example [gate, infantry,
    /// infantry, tower] gives a new [gate, infantry, infantry]. An empty side gives a new empty
    /// list. Without removeTower, the live list is always returned.
    /// </summary>
    public List<UnitV2> getAliveUnitBySide(UnitSide side, bool removeTower = true)
    {
        if (removeTower)
        {
            List<UnitV2> units = null;
            if (side == UnitSide.Left)
            {
                if (this.leftUnits.Count > 0 && !this.leftUnits[this.leftUnits.Count - 1].isTower())
                {
                    return this.leftUnits;
                }

                units = new List<UnitV2>(this.leftUnits);
            }
            else
            {
                if (this.rightUnits.Count > 0 && !this.rightUnits[this.rightUnits.Count - 1].isTower())
                {
                    return this.rightUnits;
                }

                units = new List<UnitV2>(this.rightUnits);
            }

            if (units.Count > 0)
            {
                units.RemoveAt(units.Count - 1);
            }

            return units;
        }

        if (side == UnitSide.Left)
        {
            return this.leftUnits;
        }

        return this.rightUnits;
    }


    //Get alive unit of enemy
    public List<UnitV2> getAliveEnemy(UnitV2 me, bool removeTower = true)
    {
        // Returns the opposite side's list through getAliveUnitBySide, so it may be either the
        // live list or a tower-less copy.
        if (me.unitSide == UnitSide.Left)
        {
            return this.getAliveUnitBySide(UnitSide.Right, removeTower);
        }
        else
        {
            return this.getAliveUnitBySide(UnitSide.Left, removeTower);
        }
    }

    //Get alive unit of me
    public List<UnitV2> getAliveMyArmy(UnitV2 me)
    {
        // Builds a new list of the caller's side, with the tower removed, holding only units of
        // the caller's army type.
        List<UnitV2> units = this.getAliveUnitBySide(me.unitSide);
        List<UnitV2> results = new List<UnitV2>();
        foreach (var u in units)
        {
            if (u.armyType == me.armyType)
            {
                results.Add(u);
            }
        }
        return results;
    }

    /// <summary>
    /// Returns a copy of the anchor, since Vector3 is a value type.
    /// </summary>
    public Vector3 getArmyAnchor(UnitSide side)
    {
        if (side == UnitSide.Left)
        {
            return this.leftArmyAnchor;
        }
        else
        {
            return this.rightArmyAnchor;
        }
    }

    public bool isLeftOutOfUnit()
    {
        return this.isOutOfUnit(this.leftUnits);
    }

    public bool isRightOutOfUnit()
    {
        return this.isOutOfUnit(this.rightUnits);
    }

    /// <summary>
    /// True when every unit is dead or a tower, so [living tower, dead infantry] counts as out and
    /// an empty list also counts as out. The first living non-tower unit makes it false.
    /// </summary>
    public bool isOutOfUnit(List<UnitV2> units)
    {
        foreach (UnitV2 unit in units)
        {
            if (!unit.isDie())
            {
                if (unit.isTower())
                    continue;
                else
                    return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Rebuilds the layout list of the player's side only.
    /// </summary>
    public void updateMyUnitLayout()
    {
        if (this.playerSide == UnitSide.Left)
        {
            this.updateLeftUnitLayout();
        }
        else
        {
            this.updateRightUnitLayout();
        }
    }

    public void updateLeftUnitLayout()
    {
        this.updateUnitLayoutList(this.leftUnits, this.leftLayoutUnits);
    }

    public void updateRightUnitLayout()
    {
        this.updateUnitLayoutList(this.rightUnits, this.rightLayoutUnits);
    }

    /// <summary>
    /// Pads the layout so each army type starts a new row of five. For example, 7 infantry followed
    /// by skirmishers gives 7 % 5 = 2 and 5 - 2 = 3, so three nulls come before the first
    /// skirmisher. After exactly 10 infantry, rest is 5 and nothing is padded. The first unit and
    /// null units never trigger padding.
    /// </summary>
    private void updateUnitLayoutList(List<UnitV2> units, List<UnitV2> unitLayoutList)
    {
        unitLayoutList.Clear();
        if (units.Count > 0)
        {
            UnitV2 tmpUnitType = null;
            int count = 0;
            for (int i = 0; i < units.Count; i++)
            {
                if (tmpUnitType != null
                    && units[i] != null
                    && tmpUnitType.armyType != units[i].armyType)
                {
                    int rest = count % 5;
                    rest = 5 - rest;
                    if (rest < 5)
                    {
                        for (int j = 0; j < rest; j++)
                        {
                            unitLayoutList.Add(null);
                        }
                    }
                    count = 0;
                }
                count++;
                tmpUnitType = units[i];
                unitLayoutList.Add(tmpUnitType);
            }
        }
    }

    /// <summary>
    /// Removes the unit from all four lists of its side: live, next-turn, ATK and turn. List.Remove
    /// takes only the first match and does nothing when the unit is absent.
    /// </summary>
    public void removeUnit(UnitV2 unit)
    {
        if (unit.unitSide == UnitSide.Left)
        {
            this.leftUnits.Remove(unit);
            this.leftUnitsNextTurn.Remove(unit);
            this.currentLeftATKUnits.Remove(unit);
            this.currentLeftTurnUnits.Remove(unit);
        }
        else
        {
            this.rightUnits.Remove(unit);
            this.rightUnitsNextTurn.Remove(unit);
            this.currentRightATKUnits.Remove(unit);
            this.currentRightTurnUnits.Remove(unit);
        }
    }

    /// <summary>
    /// Units that died since the last FixedUpdate; their FX and sound are advanced once there and
    /// the list is then emptied.
    /// </summary>
    private List<UnitV2> deadUnitList = new List<UnitV2>();
    /// <summary>
    /// Handles a death. The unit is queued for a last FX update, and a gate shifts its side's
    /// anchor. Targeting and camera are informed in InGame or UseSpell. The unit is removed from
    /// its side's lists and that layout is rebuilt, then units are told (dying side first, then the
    /// other side) and every projectile is told.
    /// </summary>
    public void onUnitDie(UnitV2 unit)
    {
        //Vì die ngay lập tức nên ko cần qua đoạn này (Fx Duration).
        this.deadUnitList.Add(unit);
        if (unit.isGate())
        {
            if (unit.unitSide == UnitSide.Left)
            {
                // For example, the left anchor at x -10 moves to -14.3, and the right anchor moves
                // from 10 to 14.3.
                this.leftArmyAnchor.x -= 4.3f;
            }
            else
            {
                this.rightArmyAnchor.x += 4.3f;
            }
        }

        //khi unit die xong call camera xem đã đúng chưa.
        if (this.battleStep == BattleStep.InGame || this.battleStep == BattleStep.UseSpell)
        {
            // Only informed during play or the spell phase, not during review or after the end.
            FindTargetController.getIns().onUnitDie(unit);
            BattleCameraController.getIns().battleNotifyUnitDie(unit);
        }

        //Remove hẳn ra khỏi game > ko phải là layout.
        if (unit.unitSide == UnitSide.Left)
        {
            this.removeUnit(unit);
            this.updateLeftUnitLayout();
            this.battleNotifyUnitDie(this.leftUnits, unit);
            this.battleNotifyUnitDie(this.rightUnits, unit);
        }
        else
        {
            this.removeUnit(unit);
            this.updateRightUnitLayout();
            this.battleNotifyUnitDie(this.rightUnits, unit);
            this.battleNotifyUnitDie(this.leftUnits, unit);
        }

        // Iterating backwards keeps the remaining indices valid if a projectile's notify call
        // takes it out of projectileList.
        for (int i = this.projectileList.Count - 1; i >= 0; i--)
        {
            this.projectileList[i].battleNotifyUnitDie(unit);
        }

        // A death in the spell phase can finish the battle: if the right side is out,
        // prepareForNewTurn(false) calls win without reviving and the step becomes End. In every
        // spell-phase death, onUseSpell then runs for spells[1] to update the tutorial.
        if (this.battleStep == BattleStep.UseSpell)
        {
            if (this.isOutOfUnit(this.rightUnits))
            {
                prepareForNewTurn(false);
                this.spellEnableAll();
                this.battleStep = BattleStep.End;
            }
            this.onUseSpell(this.spellController.spells[1]);
        }
    }

    /// <summary>
    /// Tells every unit in the list about the death, walking backwards in case a notify call
    /// changes the list.
    /// </summary>
    public void battleNotifyUnitDie(List<UnitV2> unitList, UnitV2 deathUnit)
    {
        for (int i = unitList.Count - 1; i >= 0; i--)
        {
            unitList[i].battleNotifyUnitDie(deathUnit);
        }
    }

    //Call effect
    public void cacheDamageEffect(DamageEffect damage)
    {
        // Damage is only queued here; processDamageEffect in the next FixedUpdate applies it.
        this.damageEffectList.Add(damage);
    }

    /// <summary>
    /// Applies and releases the queued effects in the order they were queued, then empties the
    /// queue and refreshes health and fury UI once per batch. An empty queue leaves the UI
    /// untouched.
    /// </summary>
    public void processDamageEffect()
    {
        if (this.damageEffectList.Count > 0)
        {
            for (int i = 0; i < this.damageEffectList.Count; i++)
            {
                this.damageEffectList[i].effectDamage();
                this.damageEffectList[i].release();
            }

            this.damageEffectList.Clear();

            this.allBattleArmyInfo.updateHealth();
            this.allBattleArmyInfo.updateFury();
        }
    }



    /// <summary>
    /// Every projectile added here is moved and updated each frame and fixed step until removed.
    /// </summary>
    public void battleAddProjectile(Projectile tile)
    {
        this.projectileList.Add(tile);
        BattleCameraController.getIns().battleAddProjectile(tile);
    }

    public void battleRemoveProjectile(Projectile tile)
    {
        this.projectileList.Remove(tile);
        BattleCameraController.getIns().battleRemoveProjectile(tile);
    }

    /// <summary>
    /// The review stage lets the player click and drag on units and shows the runes of both sides'
    /// lead units.
    /// </summary>
    public void changeToUserReview()
    {
        this.battleStep = BattleStep.UserReview;
        this.addClickOnUnitHandlerToUnit();
        this.addDragMainCameraToUnit();
        this.showRuneInBattle();
    }

    private void addDragMainCameraToUnit()
    {
        int i = 0;
        for (i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].addDragMainCameraHandler();
        }

        for (i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].addDragMainCameraHandler();
        }
    }

    private void removeDragMainCameraToUnit()
    {
        int i = 0;
        for (i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].removeDragMainCameraHandler();
        }

        for (i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].removeDragMainCameraHandler();
        }
    }

    private void addClickOnUnitHandlerToUnit()
    {
        int i = 0;
        for (i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].addClickOnUnitHandler();
        }

        for (i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].addClickOnUnitHandler();
        }
    }

    private void removeClickOnUnitHandlerToUnit()
    {
        int i = 0;
        for (i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].removeClickOnUnitHandler();
        }

        for (i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].removeClickOnUnitHandler();
        }
    }

    /// <summary>
    /// Called when play begins, after the review and spell phases that used unit input.
    /// </summary>
    private void removeBox2DFromUnit()
    {
        int i = 0;
        for (i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].removeBox2D();
        }

        for (i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].removeBox2D();
        }
    }

    //dùng cho spell target 
    public void userSelectUnit(UnitV2 unit, string eventSelectUnitName)
    {
        // A null unit, or any selection in a replay, only clears the bullseyes. A gate or tower
        // opens a menu 0.75 above the unit with the player's gate or tower data. Any other unit is
        // passed to every warship whose army type matches, as a hero menu or a unit menu. The
        // event name is the menu prefix plus the caller's suffix.
        if (unit != null && !this.battleDataAdapter.isReplayBattle)
        {
            if (unit.isGate())
            {
                UnitMenuController.getIns().setPosition(new Vector3(unit.myTransform.position.x,
                unit.myTransform.position.y + 0.75f, unit.myTransform.position.z));
                //Gate

                ISFSObject myGate = this.battleDataAdapter.playerGate;
                UnitMenuController.getIns().setData("click_on_gate" + eventSelectUnitName,
                myGate,
                unit.armyType,
                (int)BattleTurnController.getIns().battleType,
                UnitMenuController.UnitMenuType.gate, unit);
            }
            else if (unit.isTower())
            {
                //Tower
                UnitMenuController.getIns().setPosition(new Vector3(unit.myTransform.position.x,
                unit.myTransform.position.y + 0.75f, unit.myTransform.position.z));
                ISFSObject myTower = this.battleDataAdapter.playerTower;
                UnitMenuController.getIns().setData("click_on_tower" + eventSelectUnitName,
                myTower,
                unit.armyType,
                (int)BattleTurnController.getIns().battleType,
                UnitMenuController.UnitMenuType.tower, unit);
            }
            else
            {
                List<BattleWarshipController> battleWarshipControllerList = WarShipController.getIns().warShips;
                foreach (BattleWarshipController BWController in battleWarshipControllerList)
                {
                    if (BWController.armyType == unit.armyType)
                    {
                        if (unit.isHero())
                        {
                            BWController.setData2HeroMenu("click_on_hero" + eventSelectUnitName, unit);
                        }
                        else
                        {
                            BWController.setData2UnitMenu("click_on_unit" + eventSelectUnitName, unit);
                        }
                    }
                }
            }
        }
        else
        {
            this.clearAllBullseye();
        }
    }

    /// <summary>
    /// Removes the selection mark from every unit on both sides.
    /// </summary>
    public void clearAllBullseye()
    {
        int i = 0;
        for (i = leftUnits.Count - 1; i >= 0; i--)
        {
            this.leftUnits[i].removeUserSelectedBulleye();
        }

        for (i = rightUnits.Count - 1; i >= 0; i--)
        {
            this.rightUnits[i].removeUserSelectedBulleye();
        }
    }

    /// <summary>
    /// Clears all marks, then marks every unit on the same side, tower excluded, that shares the
    /// army type and unitId of the given unit.
    /// </summary>
    public void showBullseyeOnUnit(UnitV2 unit)
    {
        //danh cho player
        this.clearAllBullseye();
        int i = 0;
        List<UnitV2> temp = this.getAliveMyArmy(unit);
        for (i = temp.Count - 1; i >= 0; i--)
        {
            if (temp[i].unitId == unit.unitId)
            {
                temp[i].setUserSelectedBullseye();
            }
        }
    }

    #region SkillEffect

    /// <summary>
    /// Effects added here get UpdateMe each frame, round and turn notices, and are released once
    /// finished.
    /// </summary>
    public void addSkillEffect(SkillEffect a)
    {
        this.skillEffectList.Add(a);
    }

    public void removeSkillEffect(SkillEffect a)
    {
        this.skillEffectList.Remove(a);
    }
    #endregion

    #region UNIT CONTROLLER
    /// <summary>
    /// Extends the bound of the unit's side with that unit.
    /// </summary>
    public void updateArmyBound(UnitV2 unit)
    {
        if (unit.unitSide == UnitSide.Left)
        {
            this.leftBound.update(unit);
        }
        else
        {
            this.rightBound.update(unit);
        }
    }

    /// <summary>
    /// The spawned unit is not added to any list here; insertUnit does that.
    /// </summary>
    public UnitV2 spawnUnit(int unitId, UnitSide side, bool isBlueUnit)
    {
        return this.unitSpawnController.spawnUnit(unitId, side, 99999, isBlueUnit);
    }

    //Hàm insertUnit tính toán vị trí nên chèn thằng này ở đâu.
    //Có 2 trường hợp ở đây:
    //-th1 : chèn ngay vào vị trí của thằng bị thay thế.
    //-th2 : chèn theo lượt tương ứng.
    public void insertUnit(UnitV2 insertUnit, UnitV2 replace = null)
    {
        // New units go only into the next-turn list of their side; addRevivalUnits later copies
        // them into the live list.
        if (insertUnit.unitSide == UnitSide.Left)
        {
            this.insertUnit(this.leftUnitsNextTurn, insertUnit, replace);
        }
        else
        {
            this.insertUnit(this.rightUnitsNextTurn, insertUnit, replace);
        }
    }

    /// <summary>
    /// When replace is found, the new unit takes its index. Otherwise cavalry goes to the end, and
    /// infantry goes to the index of the last infantry. A skirmisher goes to the last skirmisher's
    /// index or right after the last infantry, and a supporter to the last supporter's index or
    /// right after the last infantry. Anything else, or no match, goes to index 0. For example,
    /// inserting a skirmisher into [gate, inf, inf, cav] gives index 3, just before the cavalry.
    /// </summary>
    public void insertUnit(List<UnitV2> units, UnitV2 insertUnit, UnitV2 replace = null)
    {
        //Case 0: nếu có thằng bị thay thế thì chèn ngay vào vị trí đó.
        int index = -1;
        if (replace != null)
        {
            index = units.IndexOf(replace);
        }

        if (index >= 0)
        {
            units.Insert(index, insertUnit);
            return;
        }

        int i = 0;
        index = 0;

        if (insertUnit.armyType == ArmyType.Cavalry)
        {
            index = units.Count;
        }
        else
        {
            for (i = units.Count - 1; i >= 0; i--)
            {
                if (insertUnit.armyType == ArmyType.Infantry)
                {
                    if (units[i].armyType == ArmyType.Infantry)
                    {
                        index = i;
                        break;
                    }
                }
                else if (insertUnit.armyType == ArmyType.Skirmisher)
                {
                    if (units[i].armyType == ArmyType.Skirmisher)
                    {
                        index = i;
                        break;
                    }
                    else if (units[i].armyType == ArmyType.Infantry)
                    {
                        index = i + 1;
                        break;
                    }
                }
                else if (insertUnit.armyType == ArmyType.Supporter)
                {
                    if (units[i].armyType == ArmyType.Supporter)
                    {
                        index = i;
                        break;
                    }
                    else if (units[i].armyType == ArmyType.Supporter)
                    {
                        index = i + 1;
                        break;
                    }
                    else if (units[i].armyType == ArmyType.Infantry)
                    {
                        index = i + 1;
                        break;
                    }
                }
            }

        }

        units.Insert(index, insertUnit);
    }

    public UnitV2 myTower
    {
        get
        {
            return this.playerSide == UnitSide.Left
                ? this.leftTower()
                : this.rightTower();
        }
    }

    public UnitV2 leftTower()
    {
        return this.getTower(this.leftUnits);
    }

    public UnitV2 rightTower()
    {
        return this.getTower(this.rightUnits);
    }

    /// <summary>
    /// Only the last element is checked, so a tower elsewhere in the list is not found.
    /// </summary>
    public UnitV2 getTower(List<UnitV2> unitList)
    {
        if (unitList.Count > 0 && unitList[unitList.Count - 1].isTower())
        {
            return unitList[unitList.Count - 1];
        }

        return null;
    }

    public UnitV2 myGate
    {
        get
        {
            return this.playerSide == UnitSide.Left
                ? this.leftGate()
                : this.rightGate();
        }
    }

    public UnitV2 leftGate()
    {
        return this.getGate(this.leftUnits);
    }

    public UnitV2 rightGate()
    {
        return this.getGate(this.rightUnits);
    }

    /// <summary>
    /// Only index 0 is checked; any other position returns null.
    /// </summary>
    public UnitV2 getGate(List<UnitV2> unitList)
    {
        if (unitList.Count > 0 && unitList[0].isGate())
        {
            return unitList[0];
        }

        return null;
    }


    #endregion

    /// <summary>
    /// The background music is stopped first, then the short win or lose track plays from the
    /// player's point of view.
    /// </summary>
    private void playEndGameMusic(UnitSide winSide)
    {
        SoundEffectController.stopBackgroundMusic();
        if (this.playerSide == winSide)
        {
            SoundEffectController.playBackgroundMusic(SoundType.WinShort);
        }
        else
        {
            SoundEffectController.playBackgroundMusic(SoundType.LoseShort);
        }
    }

    /// <summary>
    /// Every non-building winner stops its skills, hides its health bar, faces and runs at speed 10
    /// to x 50 (left winner) or x -50. Buildings that are gates play their open animation. When the
    /// left side wins, the right gate, if still alive, plays its death animation.
    /// </summary>
    private void winMove(List<UnitV2> unitList, UnitSide side)
    {
        for (int i = unitList.Count - 1; i >= 0; i--)
        {
            if (unitList[i].armyType != ArmyType.Building)
            {
                unitList[i].forceEndAllSkill();
                unitList[i].unitHealthController.forceHideHealthBar();
                unitList[i].playRunAnim();
                Vector3 faceDirection = new Vector3(side == UnitSide.Left ? 50 : -50,
                    unitList[i].myTransform.position.y, unitList[i].myTransform.position.z);
                unitList[i].lookAt(faceDirection);
                iTween.MoveTo(unitList[i].gameObject, iTween.Hash("x", faceDirection.x, "easetype", iTween.EaseType.linear, "speed", 10f));

            }
            else if (unitList[i].isGate())
            {
                unitList[i].playOpenAnim();

            }
        }

        if (side == UnitSide.Left)
        {
            UnitV2 gate = this.rightGate();
            if (gate != null && gate.isNotDie())
            {
                gate.playDieAnim(UnitV2AnimState.Die);
            }
        }
    }

    /// <summary>
    /// Tells every unit, walking backwards through each side, that fury values have changed.
    /// </summary>
    public void notifyFuryChanged()
    {
        for (int i = leftUnits.Count - 1; i >= 0; i--)
        {
            leftUnits[i].onFuryChanged();
        }
        for (int i = rightUnits.Count - 1; i >= 0; i--)
        {
            rightUnits[i].onFuryChanged();
        }
    }
    #region blessing unit

    /// <summary>
    /// The unit passed as replace is inserted into the next-turn list at the position of unit. unit
    /// is then removed and destroyed. addRevivalUnits brings the new one into the live list, and
    /// the left layout and all positions are rebuilt.
    /// </summary>
    public void blessing(UnitV2 unit, UnitV2 replace)
    {
        this.insertUnit(replace, unit);
        this.removeUnit(unit);

        this.addRevivalUnits();
        this.addDragMainCameraToUnit();
        GameObject.Destroy(unit.gameObject);
        this.updateLeftUnitLayout();
        this.reLayout();
    }

    #endregion

    #region Retreat
    /// <summary>
    /// The retreat is recorded at the current battleTurnCount, so the hasRetreat check in
    /// delayStartNewTurn can repeat it. All units except gates and towers run off, projectiles are
    /// hidden and cleared, and the right gate opens. The replay is saved with the opponent as
    /// winner, casualties are updated and the end dialog follows after 0.5 s.
    /// </summary>
    public void retreat()
    {
        this.battleDataAdapter.userActions.addAction(this.battleTurnCount);
        this.battleStep = BattleStep.Retreat;
        this.isRetreat = true;
        this.spellEnableAll();

        for (int i = 0; i < this.leftUnits.Count; i++)
        {
            this.moveRetreat(this.leftUnits[i]);
        }

        for (int i = 0; i < this.rightUnits.Count; i++)
        {
            this.moveRetreat(this.rightUnits[i]);
        }


        // Projectiles are only deactivated here and the list is cleared directly, without
        // battleRemoveProjectile.
        for (int i = 0; i < this.projectileList.Count; i++)
        {
            this.projectileList[i].gameObject.SetActive(false);
        }

        this.projectileList.Clear();

        UnitV2 gate = this.rightGate();
        if (gate != null)
        {
            gate.playOpenAnim();
        }

        SoundEffectController.playBackgroundMusic(SoundType.LoseShort);

        FurySkillShowingController.getIns().endShowWhenTurnChanged();
        this._battleDataAdapter.onPlayerRetreat();

        this.battleStartCooldownController.forceStop();
        this.battleScoutCooldownController.forceStop();

        BattleCameraController.getIns().onBattleEnd();

        this._battleDataAdapter.saveReplay(this.playerSide == UnitSide.Left ? UnitSide.Right : UnitSide.Left);

        this.turnOffInGameUI();

        this._myCasualty = this.getMyCasualty();
        this._battleDataAdapter.updateCasualty(this.myCasualty);

        this.showEndBattleDialog(0.5f);
    }

    /// <summary>
    /// Gates and towers stay in place. Every other unit runs at speed 10 to x -50 when the player
    /// is on the left, or to x 50, and each moved unit schedules retreatDone after 3 s.
    /// </summary>
    private void moveRetreat(UnitV2 unit)
    {
        if (!unit.isGate() && !unit.isTower())
        {
            unit.retreat();
            unit.playRunAnim();
            unit.lookAt(new Vector3((playerSide == UnitSide.Left ? -50 : 50), 0, 0));
            iTween.MoveTo(unit.gameObject, iTween.Hash("x", (playerSide == UnitSide.Left ? -50 : 50), "easetype", iTween.EaseType.linear, "speed", 10f));

            this.Invoke("retreatDone", 3f);
        }
    }

    /// <summary>
    /// Sets the step to End, which stops the per-frame battle loops.
    /// </summary>
    private void retreatDone()
    {
        this.battleStep = BattleStep.End;
    }
    #endregion //Retreat

    // On battle End : continue handling
    public void handleContinueBattle(ISFSObject dataBattle)
    {
        // Forces changeQtiUnit to false in the incoming data before resolving it. The resolved
        // adapter is left in RuntimeCenterData, and initOnEnable sets the step back to Init, so
        // Update starts the new battle once _battleDataAdapter is null. The cloud cover is hidden
        // 1 s later.
        dataBattle.PutBool("changeQtiUnit", false);

        //Set data đánh tiep chỗ này
        RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(dataBattle);
        this.initOnEnable();
        Invoke("cloudHide", 1f);
    }

    /// <summary>
    /// Shows the idle cloud animation, then hides the cover.
    /// </summary>
    private void cloudHide()
    {
        CloudCoverController.show0(CloudCoverController.Anims.idle, null);
        CloudCoverController.hide0();
    }


    /// <summary>
    /// Swaps a troop type during setup, once the adapter accepts the change. Units for the new id
    /// are spawned; if none come back, the menu is refreshed and nothing else changes. Old units
    /// are every player unit with the old army type and the same hero flag as the new ones. New
    /// units are inserted first and old ones are then removed and destroyed. isShow is true only
    /// when old and new ids share a type, and runes are applied limited to the new type.
    /// </summary>
    public void changeTroop(int oldUnitId, int newUnitId, int number)
    {
        ArmyType armyType = (ArmyType)UnitManager.getArmyType(oldUnitId);

        bool isChanged = this._battleDataAdapter.changeUnit(newUnitId, number);
        if (isChanged)
        {
            this.preChangedUnits();
            ISFSObject data = SFSObject.NewInstance();
            data.PutInt(newUnitId.ToString(), number);

            List<UnitV2> newTroop = new List<UnitV2>();
            this.unitSpawnController.spawnUnits(data, this.playerSide, ref newTroop);
            // spawn loi
            if (newTroop.Count == 0)
            {
                UnitMenuController.getIns().refreshData();
                return;
            }

            List<UnitV2> oldUnits = new List<UnitV2>();
            bool isHero = newTroop[0].isHero();
            if (this.playerSide == UnitSide.Left)
            {
                for (int i = 0; i < this.leftUnits.Count; i++)
                {
                    if (this.leftUnits[i].armyType == armyType
                       && this.leftUnits[i].isHero() == isHero)
                    {
                        oldUnits.Add(this.leftUnits[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.rightUnits.Count; i++)
                {
                    if (this.rightUnits[i].armyType == armyType
                        && this.rightUnits[i].isHero() == isHero)
                    {
                        oldUnits.Add(this.rightUnits[i]);
                    }
                }
            }

            //B1 : insert thằng mới vào.

            for (int i = 0; i < newTroop.Count; i++)
            {
                this.insertUnit(newTroop[i], null);
            }

            //B2 : Remove hết thằng cũ.
            for (int i = 0; i < oldUnits.Count; i++)
            {
                this.removeUnit(oldUnits[i]);
                UnityEngine.GameObject.Destroy(oldUnits[i].gameObject);
            }

            this.postChangedUnits(newTroop[0], UnitManager.getType(oldUnitId) == UnitManager.getType(newUnitId));

            if (this.playerSide == UnitSide.Left)
            {
                this.applyRunes(newTroop, this.leftRunes, UnitManager.getType(newUnitId));
            }
            else
            {
                this.applyRunes(newTroop, this.rightRunes, UnitManager.getType(newUnitId));
            }

            BattleScoutUnitInfoController.getIns().showUnitInfo(newTroop[0]);
            this.mathPower();
            this.battleScoutController.mathPowerBanlance();
        }
    }

    /// <summary>
    /// Returns the first unit in list order with that unitId, or null.
    /// </summary>
    public UnitV2 findFirstUnit(int unitID, List<UnitV2> inList)
    {
        for (int i = 0; i < inList.Count; i++)
        {
            if (inList[i].unitId == unitID)
            {
                return inList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// The new hero is spawned from the adapter's hero data and inserted at the old hero's place.
    /// The old hero is removed from the lists and deactivated, not destroyed.
    /// </summary>
    public void changeHero(int oldHeroId, int newHeroId)
    {
        bool isChanged = this._battleDataAdapter.changeHero(newHeroId);
        if (isChanged)
        {
            this.preChangedUnits();

            ISFSObject playerHeroes = this._battleDataAdapter.playerHeroes;
            int[] heroData = playerHeroes.GetIntArray(newHeroId.ToString());
            UnitV2 newHero = this.unitSpawnController.spawnHero(heroData, this.playerSide, 999);
            UnitV2 oldHero = this.findFirstUnit(oldHeroId, this.myUnits);

            //1.Insert vào vị trí đó
            this.insertUnit(newHero, oldHero);
            //2.Remove thằng đó được chọn thay thế.
            this.removeUnit(oldHero);
            oldHero.gameObject.SetActive(false);

            this.postChangedUnits(newHero, true);
            this.mathPower();
            this.battleScoutController.mathPowerBanlance();
        }
    }

    /// <summary>
    /// The new gate gets the player's runes and takes the current gate's place, and the old gate is
    /// removed and destroyed.
    /// </summary>
    public void changeGate(int newGateId)
    {
        bool isChanged = this._battleDataAdapter.changeGate(newGateId);
        if (isChanged)
        {
            this.preChangedUnits();

            UnitV2 excutor = BuildingSpawnController.instance.spawn(newGateId, this.playerSide);
            UnitV2 replacement = this.myGate;
            excutor.applyRune(this.playerRunes);

            this.insertUnit(excutor, replacement);
            this.removeUnit(replacement);
            GameObject.Destroy(replacement.gameObject);

            this.postChangedUnits(excutor, true);
            this.mathPower();
            this.battleScoutController.mathPowerBanlance();
        }
    }

    /// <summary>
    /// Same steps as changeGate, except that the rune is applied before the current tower is looked
    /// up.
    /// </summary>
    public void changeTower(int newTowerId)
    {

        bool isChanged = this._battleDataAdapter.changeTower(newTowerId);
        if (isChanged)
        {
            this.preChangedUnits();

            UnitV2 excutor = BuildingSpawnController.instance.spawn(newTowerId, this.playerSide);
            excutor.applyRune(this.playerRunes);

            UnitV2 replacement = this.myTower;

            this.insertUnit(excutor, replacement);
            this.removeUnit(replacement);
            GameObject.Destroy(replacement.gameObject);

            this.postChangedUnits(excutor, true);
            this.mathPower();
            this.battleScoutController.mathPowerBanlance();
        }
    }

    private void preChangedUnits()
    {
        this.clearAllBullseye();
    }

    /// <summary>
    /// After an insert and a removal, the next-turn list is longer than the live list, so
    /// addRevivalUnits moves the new units into play. Handlers are re-added, the last unit's layout
    /// is unlocked (the tower was locked in preStartBattleTurn), the live list is sorted and the
    /// next-turn list is reset to match. Layout, menu and selection are then refreshed, and active
    /// warships are re-initialised.
    /// </summary>
    private void postChangedUnits(UnitV2 newUnitV2, bool isShow = true)
    {
        this.addRevivalUnits();
        this.addClickOnUnitHandlerToUnit();
        this.addDragMainCameraToUnit();

        //Nếu Update unit => nên bỏ lock để tránh drag layout loạn.
        List<UnitV2> units = this.myUnits;
        // Needs a non-empty player list, since it indexes the last unit.
        units[units.Count - 1].isLockLayout = false;
        //---------------------------
        //Sắp xếp lại thứ tự quân đội.
        UnitSort.sort(units);
        //----

        List<UnitV2> unitNexts = this.myUnitsNextTurn;
        unitNexts.Clear();
        unitNexts.AddRange(units);
        this.updateMyUnitLayout();
        this.reLayout();
        UnitMenuController.getIns().refreshData();
        this.userSelectUnit(newUnitV2, "postChangedUnits");
        if (isShow)
        {
            this.showBullseyeOnUnit(newUnitV2);
        }

        // neu warship load nay dang active thi init lai
        if (WarShipController.getIns().isActive)
        {
            WarShipController.getIns().init();
        }
        BattleScoutUnitInfoController.getIns().showUnitInfo(newUnitV2);

    }

    /// <summary>
    /// Both results start at zero. top takes the position with the largest z above 0, and bot the
    /// one with the smallest z below 0. If every z is positive, bot stays at zero, and if every z
    /// is negative, top stays at zero.
    /// </summary>
    public void getTopNBottomLimit(ref Vector3 top, ref Vector3 bot, List<UnitV2> unit)
    {
        top = Vector3.zero;
        bot = Vector3.zero;
        for (int i = 0; i < unit.Count; i++)
        {
            if (unit[i].myTransform.position.z > top.z)
            {
                top = unit[i].myTransform.position;
            }
            else if (unit[i].myTransform.position.z < bot.z)
            {
                bot = unit[i].myTransform.position;
            }

        }
    }
    #region Spell
    /// <summary>
    /// A null spell clears the colours. Blessing leaves the player's side clear, while Lightning
    /// and Meteor leave the enemy side clear and also run onUseSpell.
    /// </summary>
    public void selectSpell(Spell spell)
    {
        if (spell == null)
        {
            this.spellEnableAll();
        }
        else
        {
            //Blessing
            if (spell.spellType == SpellType.Blessing)
            {
                this.spellEnableUnits(playerSide);
            }
            //Bomb
            else if (spell.spellType == SpellType.Lightning || spell.spellType == SpellType.Meteor)
            {
                this.spellEnableUnits(this.playerSide == UnitSide.Left ? UnitSide.Right : UnitSide.Left);
                this.onUseSpell(spell);
            }
        }
    }

    /// <summary>
    /// Only BlackFortress lands 110 and 120 react, and only to Lightning. If the cost still fits
    /// the capacity, the tutorial points at the first right skirmisher, or at index 0 when there is
    /// none. Otherwise the tutorial moves on to the start button.
    /// </summary>
    public void onUseSpell(Spell spell)
    {
        if (battleType == BattleType.BlackFortress)
        {
            if (landId == 110 || landId == 120)
            {
                //Tutorial: teach using the remains of lightning skill,
                //arrow pointing to enemy unit.
                if (spell.spellType == SpellType.Lightning)
                {
                    if (spell.spellCost <= this.spellController.spell_capacity)
                    {
                        //target
                        int index = 0;
                        for (int i = 0; i < this.rightUnits.Count; i++)
                        {
                            if (this.rightUnits[i].armyType == ArmyType.Skirmisher)
                            {
                                index = i;
                                break;
                            }
                        }
                        TutorialFlowController.Instance.onBattleUseSpell_2(
                            this.rightUnits[index].gameObject);
                    }
                    //end battle
                    else
                    {
                        TutorialFlowController.Instance.onBattleEndUseSpell(this.landId, this.battleType,
                            this.startBattle.button.gameObject);
                    }
                }
            }
        }
    }
    /// <summary>
    /// The side passed in keeps its normal colour, and every unit of the opposite side gets the
    /// selected colour.
    /// </summary>
    public void spellEnableUnits(UnitSide side)
    {
        bool isLeft = side == UnitSide.Left ? true : false;
        for (int i = 0; i < this.leftUnits.Count; i++)
        {
            if (isLeft)
            {
                this.leftUnits[i].clearSelectedColor();
            }
            else
            {
                this.leftUnits[i].setSelectedColor();
            }
        }

        for (int i = 0; i < this.rightUnits.Count; i++)
        {
            if (isLeft)
            {
                this.rightUnits[i].setSelectedColor();
            }
            else
            {
                this.rightUnits[i].clearSelectedColor();
            }
        }
    }

    /// <summary>
    /// Clears the selected colour on every unit of both sides.
    /// </summary>
    public void spellEnableAll()
    {
        for (int i = 0; i < this.leftUnits.Count; i++)
        {
            this.leftUnits[i].clearSelectedColor();
        }

        for (int i = 0; i < this.rightUnits.Count; i++)
        {
            this.rightUnits[i].clearSelectedColor();
        }
    }

    #endregion

    #region Power
    /// <summary>
    /// Recomputes both side totals from the current live lists; the scout balance reads them after
    /// each change.
    /// </summary>
    public void mathPower()
    {
        this._leftPower = this.getPowerBySide(UnitSide.Left);
        this._rightPower = this.getPowerBySide(UnitSide.Right);
    }

    /// <summary>
    /// Towers are left out through getAliveUnitBySide. A hero adds the sum of its items' power
    /// values, and any other unit adds the integer power from its unitInfo.
    /// </summary>
    private float getPowerBySide(UnitSide side)
    {
        List<UnitV2> units = this.getAliveUnitBySide(side, true);
        float power = 0;
        UnitV2 unit = null;
        for (int i = 0; i < units.Count; i++)
        {
            unit = units[i];
            if (unit.isHero())
            {
                //Get Info Hero raw.
                float hp = unit.getHP();
                float armor = unit.armor;
                float meleeDamage = unit.getMeleeDamage();
                float rangeDamage = unit.getRangedDamage();


                UnitItem item;
                for (int j = 0; j < unit.items.Count; j++)
                {
                    item = unit.items[j];
                    hp += item.hp;
                    armor += item.armor;
                    meleeDamage += item.meleeDamage;
                    rangeDamage += item.rangedDamage;
                    power += item.power;
                }
            }
            else
            {
                int _power = unit.unitInfo.GetInt("power");
                power += _power;
            }

        }

        return power;
    }

    /// <summary>
    /// For each unit id the adapter lists for the player, the result holds count before minus count
    /// alive. For example, 20 before and 14 alive stores 6 under that id's key.
    /// </summary>
    private ISFSObject getMyCasualty()
    {
        ISFSObject data = new SFSObject();
        var keys = this.battleDataAdapter.playerUnitInBattle.GetKeys();

        foreach (string key in keys)
        {
            int unitID = int.Parse(key);
            int casualty = this.getCasualtyByUnitId(unitID);
            data.PutInt(key, casualty);
        }
        return data;
    }

    /// <summary>
    /// Counts the player's live units whose unitTypeId equals the type of this id. Two ids that map
    /// to one type therefore each see the combined count.
    /// </summary>
    private int getUnitAliveByUnitID(int unitID)
    {
        int result = 0;

        int type = UnitManager.getType(unitID);
        if (this.playerSide == UnitSide.Left)
        {
            for (int i = 0; i < this.leftUnits.Count; i++)
            {
                if (this.leftUnits[i].unitTypeId == type)
                {
                    result++;
                }
            }
        }
        else
        {
            for (int i = 0; i < this.rightUnits.Count; i++)
            {
                if (this.rightUnits[i].unitTypeId == type)
                {
                    result++;
                }
            }
        }

        return result;
    }

    //Tổng số lính ban đầu
    private int getUnitBeforeByUnitID(int unitId)
    {
        // Reads the starting count stored under the id's decimal string in the adapter's
        // playerUnitInBattle.
        return this.battleDataAdapter.playerUnitInBattle.GetInt(unitId.ToString());
    }

    /// <summary>
    /// A negative result would mean more units alive than the recorded start count, for example
    /// after revivals.
    /// </summary>
    private int getCasualtyByUnitId(int unitID)
    {
        int before = this.getUnitBeforeByUnitID(unitID);
        int alive = this.getUnitAliveByUnitID(unitID);
        int result = before - alive;
        return result;
    }


    #endregion

    public List<UnitV2> getMyUnits()
    {
        return this.playerSide == UnitSide.Left ? this.leftUnits : this.rightUnits;
    }

    public List<UnitV2> getOponentUnits()
    {
        return this.playerSide == UnitSide.Left ? this.rightUnits : this.leftUnits;
    }

    #region Auto Replay
    /// <summary>
    /// Replays the recorded spells one at a time and calls itself again by Invoke after 0.5 s, or 3
    /// s for a meteor. When no action remains, the pending start cooldown and further calls are
    /// cancelled. Then either a retreat recorded at turn 0 runs, or the battle ends if either side
    /// is out, or the first turn starts.
    /// </summary>
    private void useAutoSpell4Replay()
    {
        ReplayUserAction replayUserAction = (this.battleDataAdapter.userActions) as ReplayUserAction;
        SpellAction spellAction = replayUserAction.getSpellAction();
        if (spellAction == null)
        {
            if (this.IsInvoking("showStartCooldownController"))
            {
                this.CancelInvoke("showStartCooldownController");
            }
            this.CancelInvoke("useAutoSpell4Replay");
            if (this.battleDataAdapter.userActions.hasRetreat(0))
            {
                this.retreat();
            }
            else if ((this.isLeftOutOfUnit() || this.isRightOutOfUnit()))
            {
                this.spellEnableAll();
                this.battleStep = BattleStep.End;
            }
            else
            {
                this.startFirstTurn();
            }
        }
        else
        {
            Spell currentSpell = this.spellController.getSpellById(spellAction.spellId);
            this.spellController.setSelected(currentSpell);
            if (currentSpell.spellType == SpellType.Blessing)
            {
                // Targets are found by the position recorded with the action, so units must stand
                // where they stood when it was recorded.
                UnitV2 target = this.getMyUnitV2ByPos(spellAction.position);
                BattleCameraController.getIns().moveCameraToNewPlace(0.2f, target.myTransform.position.x);
                currentSpell.use(target);
                this.Invoke("useAutoSpell4Replay", 0.5f);
            }
            else if (currentSpell.spellType == SpellType.Lightning)
            {
                UnitV2 target = this.getOpenentUnitV2ByPos(spellAction.position);
                BattleCameraController.getIns().moveCameraToNewPlace(0.2f, target.myTransform.position.x);
                currentSpell.use(target);
                this.Invoke("useAutoSpell4Replay", 0.5f);
            }
            else if (currentSpell.spellType == SpellType.Meteor)
            {
                BattleCameraController.getIns().moveCameraToNewPlace(0.2f, spellAction.position.x);
                ((MeteorSpell)currentSpell).use(spellAction.position);
                this.Invoke("useAutoSpell4Replay", 3f); // Real caster time = 3s
            }
        }
    }

    /// <summary>
    /// Unity's Vector3 == treats positions within a very small distance as equal. Returns null when
    /// no player unit matches.
    /// </summary>
    private UnitV2 getMyUnitV2ByPos(Vector3 pos)
    {
        List<UnitV2> units = this.getMyUnits();
        for (int i = 0; i < units.Count; i++)
        {
            if (units[i].myTransform.position == pos)
            {
                return units[i];
            }
        }

        return null;
    }
    /// <summary>
    /// Same search as above, over the opponent's live list.
    /// </summary>
    private UnitV2 getOpenentUnitV2ByPos(Vector3 pos)
    {
        List<UnitV2> units = this.getOponentUnits();
        for (int i = 0; i < units.Count; i++)
        {
            if (units[i].myTransform.position == pos)
            {
                return units[i];
            }
        }

        return null;
    }
    #endregion

    /// <summary>
    /// A delay of exactly 0 shows the dialog at once; any other delay goes through Invoke.
    /// </summary>
    public void showEndBattleDialog(float delay = 0.5f)
    {
        if (delay == 0f)
        {
            this.doShowEndBattleDialog();
        }
        else
        {
            this.Invoke("doShowEndBattleDialog", delay);
        }
    }

    /// <summary>
    /// Instantiated once for each end of battle by doShowEndBattleDialog.
    /// </summary>
    [Header("End battle dialog prefab.")]
    public GameObject prefab_EndBattleDialog;
    /// <summary>
    /// Informs the tutorial flow and destroys an open retreat confirmation, then creates the end
    /// dialog and parents it to the overlay canvas.
    /// </summary>
    private void doShowEndBattleDialog()
    {
        TutorialFlowController.Instance.onBattleEndDialogShowed(this.landId, this.battleType);
        if (this.retreatConfirmDialog != null)
        {
            Destroy(this.retreatConfirmDialog);
        }

        EndBattleDialog battleDialog =
            Instantiate<GameObject>(prefab_EndBattleDialog).GetComponent<EndBattleDialog>();

        new SetParentJob(battleDialog.rectTransform,
            OverlayCanvasController.getIns().transform, false, false).exe();
    }

    /// <summary>
    /// Schedules closeBattleScene after the given number of seconds.
    /// </summary>
    public void closeBattleSceneAfter(float after)
    {
        this.Invoke("closeBattleScene", after);
    }

    /// <summary>
    /// Covers the screen with clouds, and after 0.5 s tears the battle down.
    /// </summary>
    public void closeBattleScene()
    {
        CloudCoverController.show0(CloudCoverController.Anims.cover, null);
        this.Invoke("onCloudCovered", 0.5f);
    }

    /// <summary>
    /// The adapter is kept in a local first because cleanBattle sets the field to null; exitBattle
    /// is then called on that kept reference.
    /// </summary>
    private void onCloudCovered()
    {
        IBattleAdapter battleAdapter = this._battleDataAdapter;
        cleanBattle();
        if (battleAdapter != null)
        {
            battleAdapter.exitBattle();
            battleAdapter = null;
        }
    }

    /// <summary>
    /// During play, only the camera is returned to its end-of-battle state.
    /// </summary>
    public void onDisconnect()
    {
        if (this.battleStep == BattleStep.InGame)
        {
            //Camera set smoothly after battle
            BattleCameraController.getIns().onBattleEnd();
        }
    }

    //Clean battle return to login init
    public void cleanBattle()
    {
        // Cancels these four pending invokes by name; any other pending Invoke still runs
        // afterwards.
        this.CancelInvoke("doShowEndBattleDialog");
        this.CancelInvoke("closeBattleScene");
        this.CancelInvoke("alertFullGoldStorage");
        this.CancelInvoke("endInfantryTurnCooldown");

        // Speed, custom time scales and Unity's timeScale all go back to 1.
        BattleTurnController.getIns().gameSpeedVal = 1f;
        BattleTimeScaleController.getIns().removeAllTimeScale();
        Time.timeScale = 1f;
        this.rightUnits.Clear();
        this.leftUnits.Clear();
        this.rightLayoutUnits.Clear();
        this.leftLayoutUnits.Clear();
        this.skillEffectList.Clear();
        this.projectileList.Clear();
        this.damageEffectList.Clear();

        if (this.go_Saying != null) GameObject.Destroy(this.go_Saying);

        this.battleScoutCooldownController.forceStop();
        this.battleStartCooldownController.forceStop();
        BattleCameraController.getIns().onBattleEnd();

        this.unitSpawnController.resetUnitPool();
        ProjectileSpawnController.getIns().cleanAllPool();
        FXSpawnController.getIns().cleanAllPool();
        BuildingSpawnController.instance.cleanAllPool();
        this.warShipController.cleanWarShip();
        BullseyeSpawnController.instance.cleanAllPool();
        UnitMenuController.getIns().show(false);
        this.unitTotalController.show(false);
        this.unitHealthSpawnController.releaseAllPool();
        // The warship flag is set back to active for the next battle.
        WarShipController.getIns().isActive = true;
        this.spellController.unSelectedAll();
        this.battleRuneController.clear();


        SkillEffectPool.getIns().cleanAllPool();

        this.environmentSpawnController.cleanEnv();
        this.environmentController = null;

        // With the adapter cleared, Update can take up the next one once the step is back to Init.
        this._battleDataAdapter = null;

        // The counters are reset so that the next battle starts on a round boundary at round 1.
        this.currentTurnIndex = 0;
        this.battleRoundCount = 0;
        this.battleTurnCount = 0;
        this.currentTurn = new TurnObject(ArmyType.None, false);

        this.battleStep = BattleStep.End;

        this.isRetreat = false;
        this.willRetreat = false;

        FurySkillShowingController.hide();

        // Camera sizes are only restored when a main camera exists.
        if (Camera.main != null)
        {
            Camera.main.orthographicSize = BattleCameraResolver.startOrthographicSize;
            this.battleCameraController.leftCamera.orthographicSize = BattleCameraResolver.zoomOrthographicSize;
            this.battleCameraController.rightCamera.orthographicSize = BattleCameraResolver.zoomOrthographicSize;
        }

        this.allBattleArmyInfo.cleanUI();
        this._isWin = false;

        this.submitAskForHelpController.clearData();
    }

    private void OnDestroy()
    {
    }

    #region View

    /// <summary>
    /// doShowEndBattleDialog destroys this dialog if it is still open.
    /// </summary>
    [HideInInspector]
    public GameObject retreatConfirmDialog;

    #endregion

    #region Save

    private void saveFile()
    {
    }

    #endregion
}
