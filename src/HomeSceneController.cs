/*
 * Drives the home city scene. Awake builds a fixed roster of buildings, two colossus statues and
 * four hero altars. Start, when connected, lays them out around the castle, and that layout fixes
 * the camera limits, the cloud and bird bounds, the street, the citizens and the ships. Server
 * replies reach OnExtensionResponse and go by command name to server* methods. UI code calls
 * client* methods, which send through GlobalService. Both kinds mostly forward the call to every
 * building, and for building and rune work to the colossi too. Load callbacks chain the pieces:
 * warships place altars and units, altars place heroes, and sign loads redraw the street. Visual
 * loads run as id-keyed tasks that Update advances.
 */
using Facebook.Unity;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Rendering;
using UnityEngine.UI;
using static WeatherController;

/// <summary>
/// One per home scene. Other scripts reach it through the static instance, which Awake sets to
/// whichever copy woke last and never clears.
/// </summary>
public class HomeSceneController : MonoBehaviour
{
    //UI

    [Header("Canvas")]
    public Canvas overlayCanvas;

    public GameObject go_WorldMap;

    //Camera

    [Header("Camera")]
    public Transform leftLimit;
    /// <summary>
    /// layoutBuildingV2 moves both limits rather than keeping them where the scene put them. Each
    /// ends 6 world units past the outermost visible building on its side. Clouds and the bird take
    /// their travel bounds from them.
    /// </summary>
    public Transform rightLimit;

    [Header("-----------------------------------")]
    [Header("Required component, GameDesigner set hết các trường này.")]
    [Header("-----------------------------------")]

    //Buildings

    [Header("Buildings")]
    public Transform buildingParentTransform;
    /// <summary>
    /// Only the y of this anchor is used, as the height of the building row. When it is unassigned,
    /// checkRequiredComponent looks up a child named Anchor under buildingParentTransform.
    /// </summary>
    public Transform buildingAnchorTransform;
    /// <summary>
    /// The colossus anchors give each statue its y and z, and layoutBuildingV2 replaces the x.
    /// initBuildingV2 builds the statues under the anchors' parents, not under the building parent.
    /// </summary>
    public Transform go_Anchor_ColossusDef;
    public Transform go_Anchor_ColossusAtk;
    /// <summary>
    /// List order is layout order. Entries before the castle are laid out leftwards from it in
    /// reverse, and entries after it rightwards. Inserting a building here therefore shifts
    /// everything beyond it on that side.
    /// </summary>
    [SerializeField]
    private List<BuildingV2> listBuildingV2 = new List<BuildingV2>();
    /// <summary>
    /// unSelectedGameObject turns its highlight off and sets it back to null.
    /// </summary>
    [HideInInspector]
    public Building selectedGameObject;
    /// <summary>
    /// The two statues sit outside listBuildingV2 so the row layout skips them. Building-job and
    /// rune calls are forwarded here too. Collect, unit, spell, hero, gate and tower calls are not.
    /// </summary>
    [SerializeField]
    private List<BuildingV2> listColossus = new List<BuildingV2>();

    //Units

    [Header("Units")]
    public Transform unitParentTransform;
    public Transform unitAnchorTransform;
    /// <summary>
    /// Altars are found only through getAltarById and are positioned through the warship callbacks.
    /// No client or server call is forwarded to them.
    /// </summary>
    private List<HeroAltarV2> listAltars = new List<HeroAltarV2>();

    // Transporter
    [Header("Transporter")]
    public Transform shopAnchorTransform;
    /// <summary>
    /// The ship anchors are handed to the loading tasks in the show*Ship methods. Of these
    /// transforms, only shopAnchorTransform has its x rewritten, to 8 units left of the castle.
    /// </summary>
    public Transform campaignshipAnchorTransform;
    public Transform clanwarShipAnchorTransform;
    public Transform airshipAnchorTransform;

    /// <summary>
    /// Stays null when Start leaves early for lack of a connection, which is why OnDestroy and
    /// showRaidHQ test it before use.
    /// </summary>
    private SmartFox sfs;
    private static HomeSceneController _instance;
    public static HomeSceneController instance { get { return _instance; } }
    //##Buildings
    private BuildingV2 gate;
    private BuildingV2 tower;
    private BuildingV2 vault;
    public BuildingV2 infantryWarship;
    public BuildingV2 skirmisherWarship;
    private StatueV2 atkColosus;
    private DefStatueV2 defColosus;
    private BuildingV2 defSign;
    private BuildingV2 atkSign;
    private BuildingV2 castle;
    private AcademyV2 academy;
    private ForgeV2 forge;
    //##Units
    private HeroAltarV2 heroAltarInfantry;
    private HeroAltarV2 heroAltarSupporter;
    private HeroAltarV2 heroAltarSkirmisher;
    private HeroAltarV2 heroAltarCavalry;
    /// <summary>
    /// showHero destroys the hero matching an altar's slot before queuing a fresh load.
    /// serverUnlockHero treats a null one as a free altar. A destroyed hero compares equal to null
    /// under Unity's object equality.
    /// </summary>
    public HomeHero heroInfantry;
    public HomeHero heroSkirmisher;
    public HomeHero heroSupporter;
    public HomeHero heroCavalry;

    /// <summary>
    /// Pending visual loads. addScreenAsyncTask keeps at most one entry per task id, and Update
    /// drops entries once isFinished is true.
    /// </summary>
    private List<BaseAsyncTask> screenAsyncTask = new List<BaseAsyncTask>();
    /// <summary>
    /// Scratch list that lets Update remove finished tasks after its pass, instead of while it is
    /// indexing through screenAsyncTask.
    /// </summary>
    private List<BaseAsyncTask> screenFinishedAsyncTask = new List<BaseAsyncTask>();

    #region environment and streets

    /// <summary>
    /// Position of the castle in listBuildingV2 and the starting point of both layout passes. It is
    /// 24 when the list starts empty, since 24 buildings are added before the castle.
    /// </summary>
    private int indexCastle;

    /// <summary>
    /// bornStreet picks prefab_Street index 0, 1 or 2 through list_Street, and bornShortStreet
    /// always uses index 2 to close the street, so at least three prefabs are needed.
    /// </summary>
    [Header("Streets N Citizen")]
    public List<GameObject> prefab_Street;
    public Transform go_Street_Parent;
    public Transform go_Citizen_Parent;
    public Transform go_StreetNCitizen_Anchor;

    #region street
    /// <summary>
    /// Street row height, read again from go_StreetNCitizen_Anchor on each showStreet. getPosHuman
    /// spreads citizen heights around it.
    /// </summary>
    private float yAnchor;
    /// <summary>
    /// Counts showStreet calls. During the first call it is 1, so bornStreet starts at defSign's x.
    /// From the second call on it is at least 2, so bornStreet continues from the right anchor of
    /// the last street piece and adds nothing once that piece reaches atkSign.
    /// </summary>
    private int isFirst;
    #endregion

    #region _2_skys
    /// <summary>
    /// updateCloudBoundation gives each cloud a random flip and the current limits every time it
    /// runs.
    /// </summary>
    [SerializeField]
    private List<RunBackForward> skyCloudList;
    [SerializeField]
    private RunBackForward bird;
    #endregion _2_skys

    #endregion

    #region raided
    [Header("Raided")]
    public GameObject prefab_RaidHQ;
    #endregion

    #region Weather
    [Header("Environment")]
    public Transform mountainTranform;
    public Transform forestTranform;
    public Transform conditionTranform;
    /// <summary>
    /// setWeather replaces the inspector value with the Sky renderer inside the spawned forest
    /// prefab, so setTimeInDay tints that renderer.
    /// </summary>
    public SpriteRenderer imgBGSky;
    /// <summary>
    /// Indexed by the TimeInDay value cast to int, and index 4 is used for rain. The list must
    /// therefore cover index 4 and every TimeInDay value.
    /// </summary>
    public List<Color> colorState;
    #endregion weather

    /// <summary>
    /// The show* methods queue a load only while both the ship and its task field are null.
    /// OnEnable starts moving the ships that already exist.
    /// </summary>
    public AirshipFood airshipFood;
    public MysticalMerchant mysticalMerchant;
    public CampaignShip campaignShip;
    public ClanwarShip clanwarShip;

    /// <summary>
    /// Kept after queuing, so each ship is requested once per scene instance even when the street,
    /// and with it onStreetLoaded, is completed again.
    /// </summary>
    private AirshipFoodLoadingAsyncTask airshipFoodLoadingAsyncTask;
    private MysticalMerchantLoadingAsyncTask mysticalMerchantLoadingAsyncTask;
    private CampaignshipLoadingAsyncTask campaignshipLoadingAsyncTask;
    private ClanWarShipLoadingAsyncTask clanwarshipLoadingAsyncTask;

    /// <summary>
    /// Weighted picking table. Awake fills 100 slots with 45 zeros, 45 ones and 10 twos, so a
    /// random slot picks prefab_Street 0 or 1 with 45% each and 2 with 10%.
    /// </summary>
    private List<int> list_Street = new List<int>();
    /// <summary>
    /// Set by OnApplicationPause. OpenFacebookMessanger checks it one second after opening the app
    /// link, to tell whether the application was left.
    /// </summary>
    bool leftApp;

    /// <summary>
    /// Becomes true once a raid has been shown, so later castle loads skip the raid check.
    /// </summary>
    bool isShowUserRaided;

    /// <summary>
    /// Runs before OnEnable and Start. Everything later reads the lists built by initBuildingV2
    /// here, and the singleton is set before anything else.
    /// </summary>
    void Awake()
    {
        _instance = this;
        for (int i = 0; i < 100; i++)
        {
            if (i < 45)
            {
                list_Street.Add(0);
            }
            else if (i < 90)
            {
                list_Street.Add(1);
            }
            else
            {
                list_Street.Add(2);
            }
        }
        initBuildingV2();
        checkRequiredComponent();
        changeTutorial4Land();
        SpecialOfferController.instance.onHomeSceneShowed();
        OneSignalController.Instance.sendUserInfo();
    }

    /// <summary>
    /// Advances every queued task once per frame. The for condition re-reads Count, so a task
    /// appended during the pass is also updated in that pass. Finished tasks are gathered and
    /// removed afterwards, so no entry is skipped by indices shifting mid-loop.
    /// </summary>
    private void Update()
    {
        if (screenAsyncTask.Count > 0)
        {
            for (int i = 0; i < screenAsyncTask.Count; i++)
            {                
                screenAsyncTask[i].updateMe();
                if (screenAsyncTask[i].isFinished)
                {
                    screenFinishedAsyncTask.Add(screenAsyncTask[i]);
                }
            }
            if (screenFinishedAsyncTask.Count > 0)
            {
                for (int i = 0; i < screenFinishedAsyncTask.Count; i++)
                {
                    screenAsyncTask.Remove(screenFinishedAsyncTask[i]);
                }
                screenFinishedAsyncTask.Clear();
            }
        }
    }

    /// <summary>
    /// Besides calling logRequireComponent, its only effect is the anchor fallback below.
    /// logRequireComponent has an empty body, so a missing cloud list or bird produces no message.
    /// </summary>
    void checkRequiredComponent()
    {
        if (buildingParentTransform == null)
        {            
            logRequireComponent("buildingParentTransform");
        }

        if (buildingAnchorTransform == null)
        {           
            buildingAnchorTransform = buildingParentTransform.Find("Anchor").gameObject.transform;
            logRequireComponent("buildingAnchorTransform");
        }

        if (skyCloudList == null || skyCloudList.Count == 0)
        {           
            logRequireComponent("this.skyCloudList");
        }

        if (bird == null)
        {           
            logRequireComponent("this.bird");
        }
    }


    /**
     * old format id_position
     * new format id1_position1,id2_position2
     */
    void changeTutorial4Land()
    {
        // Migrates the saved tutorial land value through LandManager.confirmTutorial4Land. For
        // each entry, a result of -1 removes it, the same id keeps it, and a different id rewrites
        // it. Example: saved 12_3,15_1, with 15 confirmed as 20 becomes 12_3,20_1, and the 12_3
        // entry is kept.
        string t4Land = PreferenceManager.getTutorial4Land();
        // A value with no underscore at all, including an empty one, is cleared and nothing is
        // checked.
        if (!t4Land.Contains("_"))
        {
            PreferenceManager.saveTutorial4Land(string.Empty);
            return;
        }
        // Splits on the comma character, and the trailing comma of the stored form yields an empty
        // last entry that is skipped. The loop walks this split of the original value, so
        // rewriting t4Land inside it does not change which entries are visited.
        foreach (string tutorialLand in t4Land.Split(","[0]))
        {
            if (string.IsNullOrEmpty(tutorialLand))
            {
                continue;
            }
            // One malformed entry clears the whole saved value and stops the loop.
            if (!tutorialLand.Contains("_"))
            {
                PreferenceManager.saveTutorial4Land(string.Empty);
                break;
            }
            // int.Parse throws FormatException when either side of the underscore is not a number.
            int landID = int.Parse(tutorialLand.Split("_"[0])[0]);
            int position = int.Parse(tutorialLand.Split("_"[0])[1]);
            int newLandID = LandManager.confirmTutorial4Land(landID, position);
            if (newLandID == -1)
            {
                // Each change is saved at once and written back into t4Land, so the next Replace
                // works on the already updated text. The match includes the comma that follows the
                // entry.
                PreferenceManager.saveTutorial4Land(t4Land = t4Land.Replace(tutorialLand + ",", string.Empty));
            }
            else if (newLandID != landID)
            {
                PreferenceManager.saveTutorial4Land(t4Land = t4Land.Replace(tutorialLand + ",", newLandID + "_" + position + ","));
            }
        }
    }

    void logRequireComponent(string component)
    {      
    }

    /// <summary>
    /// Without a connection the scene hands over to the splash scene. It returns before any
    /// listener, weather or layout is set up, leaving sfs null.
    /// </summary>
    void Start()
    {
        if (!SmartFoxConnection.isConnected)
        {
            ScreenManager.ShowSplashScene();
            return;
        }

        sfs = SmartFoxConnection.getConnection();
        // OnDestroy removes these two listeners. No other SmartFox event is handled here.
        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        sfs.AddEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariablesUpdate);

        // Weather runs first, so imgBGSky points at the spawned forest's sky before it is tinted.
        // Layout then places the row, limits, clouds, bird and street before the sprites are
        // loaded.
        setWeather();
        updateBuildingData();
        layoutBuildingV2();
        loadBuildingSprites();
        LanvonoPaymentController.getIns().init(sfs);
        TutorialFlowController.Instance.onHomeSceneStart();
        FacebookEventController.instance.onEnterHomeScene();

        showNewsNotification();
    }

    /// <summary>
    /// Shows the system news dialog at most once per news version. It shows only when notification
    /// data exists, the nickname is exactly Warrior, the version differs from the last one viewed,
    /// and server time lies inside the entry's from..to window, both ends included.
    /// </summary>
    void showNewsNotification()
    {
        ISFSObject obj = RuntimeCenterData.NOTIFICATION;
        if (obj == null || obj.GetKeys().Length == 0) return;
        if (!SmartFoxConnection.nickname.Equals("Warrior")) return;
        // Only the entry under key 1 is read.
        ISFSObject data = obj.GetSFSObject("1");
        int version = data.GetInt("version");
        if (PreferenceManager.getViewSystemNews() == version) return;
        // Example: with from 1000 and to 2000, the dialog shows at 1000 and at 2000 but not at
        // 2001.
        if (SmartFoxConnection.serverTime < data.GetLong("from") || SmartFoxConnection.serverTime > data.GetLong("to")) return;

        ShowDialogController.showNewsDialog();
        PreferenceManager.saveViewSystemNews(version);
    }

    /// <summary>
    /// Unity calls this after Awake and before Start on first enable, and again whenever the object
    /// is re-enabled. Ships that already exist restart their movement on each return to the scene.
    /// </summary>
    void OnEnable()
    {
        SoundEffectController.playBackgroundMusic(SoundType.city_loop);
        // The food airship moves only when the player owns at least one land.
        if (airshipFood != null && LandManager.getMyLandTotal() > 0)
        {
            airshipFood.moveStart();
        }
        // The campaign ship moves only when the have-campaign-reward variable holds at least one
        // key, the same test OnUserVariablesUpdate uses.
        if (campaignShip != null)
        {
            ISFSObject haveCampaignRewardVar = UserController.getUserHaveCampaignReward(SmartFoxConnection.getMe());
            if (haveCampaignRewardVar != null && haveCampaignRewardVar.GetKeys().Length > 0)
            {
                campaignShip.moveStart();
            }
        }
        // Each enable starts with nothing selected.
        unSelectedGameObject();

        NewUserFunnelTracking.instance.trackingHomeScene();
    }

    /// <summary>
    /// Builds every home building once, in row order. The numbers passed are the ids that getById
    /// and server replies use. The colossi and altars are built under other parents and kept out of
    /// listBuildingV2.
    /// </summary>
    void initBuildingV2()
    {
        gate = new GateV2(buildingParentTransform);
        listBuildingV2.Add(gate);
        listBuildingV2.Add(new DefCamV2(151, buildingParentTransform));
        listBuildingV2.Add(new DefCamV2(152, buildingParentTransform));
        listBuildingV2.Add(new DefCamV2(153, buildingParentTransform));
        listBuildingV2.Add(new DefCamV2(154, buildingParentTransform));
        tower = new TowerV2(buildingParentTransform);
        listBuildingV2.Add(tower);
        vault = new VaultV2(buildingParentTransform);
        listBuildingV2.Add(vault);
        defSign = new DefSignV2(buildingParentTransform);
        listBuildingV2.Add(defSign);
        listBuildingV2.Add(new GoldStorageV2(31, buildingParentTransform));
        listBuildingV2.Add(new GoldStorageV2(32, buildingParentTransform));
        listBuildingV2.Add(new GoldStorageV2(33, buildingParentTransform));
        listBuildingV2.Add(new GoldStorageV2(34, buildingParentTransform));
        listBuildingV2.Add(new FoodStorageV2(501, buildingParentTransform)); //601 trung voi infantry warship
        listBuildingV2.Add(new FoodStorageV2(502, buildingParentTransform)); //602 trung voi skimisher warship
        listBuildingV2.Add(new FoodStorageV2(503, buildingParentTransform));
        listBuildingV2.Add(new FoodStorageV2(504, buildingParentTransform));
        listBuildingV2.Add(new WheatfieldV2(41, buildingParentTransform));
        listBuildingV2.Add(new WheatfieldV2(42, buildingParentTransform));
        listBuildingV2.Add(new WheatfieldV2(43, buildingParentTransform));
        listBuildingV2.Add(new WheatfieldV2(44, buildingParentTransform));
        listBuildingV2.Add(new MarketStallV2(21, buildingParentTransform));
        listBuildingV2.Add(new MarketStallV2(22, buildingParentTransform));
        listBuildingV2.Add(new MarketStallV2(23, buildingParentTransform));
        listBuildingV2.Add(new MarketStallV2(24, buildingParentTransform));
        castle = new CastleV2(buildingParentTransform);
        listBuildingV2.Add(castle);
        // Recorded right after the castle is added, so it is the castle's index whatever the list
        // held before.
        indexCastle = listBuildingV2.Count - 1;
        listBuildingV2.Add(new ObservatoryV2(buildingParentTransform));
        academy = new AcademyV2(buildingParentTransform);
        listBuildingV2.Add(academy);
        forge = new ForgeV2(buildingParentTransform);
        listBuildingV2.Add(forge);
        atkSign = new AtkSignV2(buildingParentTransform);
        listBuildingV2.Add(atkSign);
        listBuildingV2.Add(new GunshipV2(buildingParentTransform));
        listBuildingV2.Add(new WarshipV2(604, buildingParentTransform));
        listBuildingV2.Add(new WarshipV2(603, buildingParentTransform));
        skirmisherWarship = new WarshipV2(602, buildingParentTransform);
        listBuildingV2.Add(skirmisherWarship);
        infantryWarship = new WarshipV2(601, buildingParentTransform);
        listBuildingV2.Add(infantryWarship);
        // The statues are parented under their anchors' parents and go only to listColossus.
        atkColosus = new StatueV2(go_Anchor_ColossusAtk.transform.parent);
        defColosus = new DefStatueV2(go_Anchor_ColossusDef.transform.parent);
        // Altar ids 131 to 134 end in the slot digit that showHero reads: 1 infantry, 2
        // skirmisher, 3 supporter, 4 cavalry.
        heroAltarInfantry = new HeroAltarV2(131, unitParentTransform);
        heroAltarSkirmisher = new HeroAltarV2(132, unitParentTransform);
        heroAltarSupporter = new HeroAltarV2(133, unitParentTransform);
        heroAltarCavalry = new HeroAltarV2(134, unitParentTransform);
        listAltars.Add(heroAltarInfantry);
        listAltars.Add(heroAltarSkirmisher);
        listAltars.Add(heroAltarSupporter);
        listAltars.Add(heroAltarCavalry);
        listColossus.Add(atkColosus);
        listColossus.Add(defColosus);
    }

    /// <summary>
    /// Finds a building by id. Ids 101 and 102 return the defence and attack colossus. Any id from
    /// 51 to 59 returns the gate and 61 to 69 the tower, whatever id they hold. Other ids search
    /// listBuildingV2 in order and return the first match or null. Altars are never found here.
    /// </summary>
    public BuildingV2 getById(int id)
    {
        if (id == 101)
        {
            return defColosus;
        }
        if (id == 102)
        {
            return atkColosus;
        }
        if (50 < id && id < 60)
        {
            return gate;
        }
        if (60 < id && id < 70)
        {
            return tower;
        }

        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            if (listBuildingV2[i].id == id)
            {
                return listBuildingV2[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Linear search of the four altars by id. Any other id returns null.
    /// </summary>
    public HeroAltarV2 getAltarById(int id)
    {
        for (int i = 0; i < listAltars.Count; i++)
        {
            if (listAltars[i].id == id)
            {
                return listAltars[i];
            }
        }
        return null;
    }

    /// <summary>
    /// True while any building or colossus is in a Sending* state, that is, waiting for the server
    /// to answer a command. Colossi are checked for seven of the nine states; the two collect
    /// states are left out.
    /// </summary>
    public bool isSendingCommand2Server()
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            if (listBuildingV2[i].buildingState == BuildingState.SendingUpgradingBuilding
                || listBuildingV2[i].buildingState == BuildingState.SendingCancelUpgrading
                || listBuildingV2[i].buildingState == BuildingState.SendingFinishUpgrade
                || listBuildingV2[i].buildingState == BuildingState.SendingSummoningRune
                || listBuildingV2[i].buildingState == BuildingState.SendingUpgradingSpell
                || listBuildingV2[i].buildingState == BuildingState.SendingUpgradingUnit
                || listBuildingV2[i].buildingState == BuildingState.SendingUpgradingHero
                || listBuildingV2[i].buildingState == BuildingState.SendingCollectFood
                || listBuildingV2[i].buildingState == BuildingState.SendingCollectGold
               )
            {
                return true;
            }
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            if (listColossus[i].buildingState == BuildingState.SendingUpgradingBuilding
               || listColossus[i].buildingState == BuildingState.SendingCancelUpgrading
               || listColossus[i].buildingState == BuildingState.SendingFinishUpgrade
               || listColossus[i].buildingState == BuildingState.SendingSummoningRune
               || listColossus[i].buildingState == BuildingState.SendingUpgradingSpell
               || listColossus[i].buildingState == BuildingState.SendingUpgradingUnit
               || listColossus[i].buildingState == BuildingState.SendingUpgradingHero
              )
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the first object in the given state, searching buildings in row order before the
    /// colossi, or null when none matches.
    /// </summary>
    public BuildingV2 getByState(BuildingState state)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            if (listBuildingV2[i].buildingState == state)
            {
                return listBuildingV2[i];
            }
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            if (listColossus[i].buildingState == state)
            {
                return listColossus[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the upgrading building or colossus with the least remainTime. Example: buildings at 30
    /// and 10 and a colossus at 20 give the building at 10. Returns null when nothing is upgrading.
    /// </summary>
    public BuildingV2 getBuildingUpgradingHaveSmallestRemainTime()
    {
        // The value 0 doubles as nothing picked yet, so an upgrading entry whose remainTime is
        // exactly 0 is replaced by the next upgrading one found.
        float remainTime = 0;
        int indexBuilding = -1;
        int indexColossus = -1;
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            if (listBuildingV2[i].buildingState == BuildingState.UpgradingBuilding)
            {
                if (listBuildingV2[i].remainTime < remainTime || remainTime == 0)
                {
                    remainTime = listBuildingV2[i].remainTime;
                    indexBuilding = i;
                    // indexColossus names the list, not a position: 1 means listBuildingV2 and 2
                    // means listColossus. indexBuilding is the position in that list.
                    indexColossus = 1;
                }
            }
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            if (listColossus[i].buildingState == BuildingState.UpgradingBuilding)
            {
                if (listColossus[i].remainTime < remainTime || remainTime == 0)
                {
                    remainTime = listColossus[i].remainTime;
                    indexBuilding = i;
                    indexColossus = 2;
                }
            }
        }
        if (indexBuilding >= 0)
        {
            if (indexColossus == 1)
            {
                return listBuildingV2[indexBuilding];
            }
            else
            {
                return listColossus[indexBuilding];
            }
        }
        return null;
    }

    /// <summary>
    /// Counts buildings and colossi in exactly the given state.
    /// </summary>
    public int countBuildingsUpgrading(BuildingState state)
    {
        int sum = 0;
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            if (listBuildingV2[i].buildingState == state)
            {
                sum++;
            }
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            if (listColossus[i].buildingState == state)
            {
                sum++;
            }
        }
        return sum;
    }

    /// <summary>
    /// Builders are busy when running upgrades fill the available slots: one slot without a
    /// builder, two with one. Example: one upgrade running counts as busy without hasBuilder and as
    /// free with it.
    /// </summary>
    public bool isBuildersAreBusy()
    {
        int buildingUpgradingCount = countBuildingsUpgrading(BuildingState.UpgradingBuilding);

        if (buildingUpgradingCount >= 1 && !SmartFoxConnection.hasBuilder
            || buildingUpgradingCount >= 2 && SmartFoxConnection.hasBuilder)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Asks every building and colossus to read its data again. Start calls this before layout.
    /// </summary>
    public void updateBuildingData()
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].initData();
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].initData();
        }
    }

    /// <summary>
    /// Places the castle at x 0 on the anchor's height, then walks right and left from it. Each
    /// visible building goes flush against the last one placed, its centre at that neighbour's edge
    /// plus its own half width. Example: a castle right edge at 10 and a half width of 3 give x 13.
    /// Hidden buildings keep their position and are skipped, so no gap is left for them.
    /// </summary>
    void layoutBuildingV2()
    {
        int i;
        BuildingV2 before = listBuildingV2[indexCastle];
        Vector3 v = Vector3.zero;
        v[1] = buildingAnchorTransform.position.y;
        before.setPosition(v);
        // Rightward pass over the entries after the castle.
        for (i = indexCastle + 1; i < listBuildingV2.Count; i++)
        {
            if (listBuildingV2[i].visible)
            {
                v = before.right;
                v.x = v.x + listBuildingV2[i].halfWidth;
                listBuildingV2[i].setPosition(v);
                before = listBuildingV2[i];
            }
        }
        // The right limit sits 6 units past the right edge of the last visible building, or of the
        // castle when none to its right is visible.
        v = before.right;
        v.x = v.x + 6;
        rightLimit.position = v;

        // The leftward pass starts again from the castle and walks toward index 0, so the gate,
        // first in the list, ends leftmost.
        before = listBuildingV2[indexCastle];
        v = Vector3.zero;
        v[1] = buildingAnchorTransform.position.y;
        for (i = indexCastle - 1; i >= 0; i--)
        {
            if (listBuildingV2[i].visible)
            {
                v = before.left;
                v.x = v.x - listBuildingV2[i].halfWidth;
                listBuildingV2[i].setPosition(v);
                before = listBuildingV2[i];
            }
        }
        v = before.left;
        v.x = v.x - 6;
        leftLimit.position = v;

        // The defence colossus x is the midpoint of the left limit and defSign, plus 6. Example: a
        // left limit of -100 and defSign at -60 give -74. The attack colossus below uses the
        // midpoint of the right limit and atkSign, without the offset.
        v = go_Anchor_ColossusDef.position;
        v[0] = (leftLimit.position.x + defSign.position.x) / 2 + 6;
        defColosus.setPosition(v);

        v = go_Anchor_ColossusAtk.position;
        v[0] = (rightLimit.position.x + atkSign.position.x) / 2;
        atkColosus.setPosition(v);

        // Must come after both limits are set, since clouds, bird and street read them.
        updateBoundation();
    }

    void loadBuildingSprites()
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].loadSprite(true);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].loadSprite(true);
        }
    }

    /// <summary>
    /// Removes the listeners, so the connection stops calling into this destroyed scene.
    /// </summary>
    void OnDestroy()
    {
        if (sfs != null)
        {
            sfs.RemoveEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariablesUpdate);
            sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        }
    }

    /// <summary>
    /// Reacts only to changes of the player's own variables. A change to have_campaign_reward
    /// starts the campaign ship when the reward has keys. A change to gems refreshes the
    /// summonable-rune marks on both colossi. When both change in one update, only the campaign
    /// branch runs.
    /// </summary>
    void OnUserVariablesUpdate(BaseEvent evt)
    {
        User user = (User)evt.Params["user"];
        List<string> changedVars = (List<string>)evt.Params["changedVars"];

        if (user.IsItMe)
        {
            if (changedVars.Contains("have_campaign_reward"))
            {
                if (campaignShip != null)
                {
                    ISFSObject haveCampaignRewardVar = UserController.getUserHaveCampaignReward(SmartFoxConnection.getMe());
                    if (haveCampaignRewardVar != null && haveCampaignRewardVar.GetKeys().Length > 0)
                    {
                        campaignShip.moveStart();
                    }
                }
            }
            else if (changedVars.Contains("gems"))
            {
                defColosus.showSummonableRune();
                atkColosus.showSummonableRune();
            }
        }
    }

    /// <summary>
    /// Flies power stones from a building, always projecting its anchor through the main camera.
    /// </summary>
    void showEffPS(int bId, int gapPS)
    {
        BuildingV2 b = getById(bId);
        Vector3 pos = MainCamera.getIns().myCam.WorldToScreenPoint(b.effectFlyAnchor);
        showFlyablePowerStone(gapPS, pos, b.effectFly, false);
    }

    void showEffXP(int bId, int gapXP)
    {
        BuildingV2 b = getById(bId);
        Vector3 pos = Vector3.zero;
        // Buildings of type 10 are projected through the mid camera and all others through the
        // main camera. The resulting screen point is handed to the flying effect.
        if (b.type == 10)
        {
            pos = MidCamHomeScene.getIns().myCam.WorldToScreenPoint(b.effectFlyAnchor);
        }
        else
        {
            pos = MainCamera.getIns().myCam.WorldToScreenPoint(b.effectFlyAnchor);
        }
        showFlyableXP(gapXP, pos, b.effectFly, false);
    }

    void showEffGold(int bId, int gapGold)
    {
        BuildingV2 b = getById(bId);
        Vector3 pos = Vector3.zero;
        if (b.type == 10)
        {
            pos = MidCamHomeScene.getIns().myCam.WorldToScreenPoint(b.effectFlyAnchor);
        }
        else
        {
            pos = MainCamera.getIns().myCam.WorldToScreenPoint(b.effectFlyAnchor);
        }
        showFlyableGold(gapGold, pos, b.effectFly, false);
    }

    /// <summary>
    /// Same projection as the id overload, for callers that already hold the building.
    /// </summary>
    public void showEffGold(BuildingV2 b, int gapGold)
    {
        Vector3 pos = Vector3.zero;
        if (b.type == 10)
        {
            pos = MidCamHomeScene.getIns().myCam.WorldToScreenPoint(b.effectFlyAnchor);
        }
        else
        {
            pos = MainCamera.getIns().myCam.WorldToScreenPoint(b.effectFlyAnchor);
        }
        showFlyableGold(gapGold, pos, b.effectFly, false);
    }

    /// <summary>
    /// Food always projects through the main camera, unlike gold and XP.
    /// </summary>
    public void showEffFood(BuildingV2 b, int gapFood)
    {
        Vector3 pos = MainCamera.getIns().myCam.WorldToScreenPoint(b.effectFlyAnchor);
        showFlyableFood(gapFood, pos, b.effectFly, false);
    }

    /// <summary>
    /// Dispatches every extension reply. A few commands are handled directly; everything else goes
    /// to handleBuildingResponse, which ignores commands it does not list.
    /// </summary>
    void OnExtensionResponse(BaseEvent evt)
    {
        string cmd = (string)evt.Params["cmd"];
        ISFSObject o = (ISFSObject)evt.Params["params"];
        // A reply without params gets an empty object, so the handlers below can read keys from
        // it.
        if (o == null) o = SFSObject.NewInstance();

        if (cmd.Equals("error"))
        {
            handleExtensionResponseError(o.GetUtfString("errorMessage"));
        }
        else if ("wcg".Equals(cmd))
        {
            HandleWorldChat(o);
        }
        else if ("top50".Equals(cmd))
        {
            HandleLeaderBoardPlayer(o);
        }
        else if ("pay_custom".Equals(cmd))
        {
            HandleCustomPayInShop(o);
        }
        else if ("battleEnd".Equals(cmd))
        {
            HandleEndBattle();
        }
        else if ("connect_account".Equals(cmd))
        {
            // The connect_account reply only clears the pending account-link flag.
            RuntimeCenterData.isSendMapAccount = false;
        }
        else
        {
            handleBuildingResponse(cmd, o);
        }
    }

    // The replies of the buildings' jobs (academy units and spells too), after SmartFoxConnection has stored their data and queues.
    void handleBuildingResponse(string cmd, ISFSObject o)
    {
        // Read for every command; commands that take their ids from other keys ignore it.
        int buildingId = o.GetInt("bi");
        switch (cmd)
        {
            case "bu": serverUpgradeBuilding(buildingId); break;
            case "bb": serverBoostBuilding(buildingId, o.GetInt("xp")); break;
            case "bi": serverInstantBuilding(buildingId, o.GetInt("xp")); break;
            case "bc": serverCancelBuilding(buildingId, o.GetInt("g")); break;
            case "bf": serverFinishUpgradeBuilding(buildingId, o.GetInt("xp")); break;
            case "bgc": serverCollectGold(buildingId, o.GetInt("g")); break;
            case "bfc": serverCollectFood(buildingId, o.GetInt("f")); break;
            // Gate and tower changes pass the old id from boi and the new id from bi.
            case "gchange": serverChangeGate(o.GetInt("boi"), buildingId); break;
            case "tchange": serverChangeTower(o.GetInt("boi"), buildingId); break;
            // The unit change uses 0 as the old unit id and asks UnitManager for the unit the
            // building now uses.
            case "uchange": serverChangeUnit(0, UnitManager.instance.getUsingUnitID(buildingId), buildingId); break;
            case "uu": serverUpgradeUnit(o.GetInt("uti")); break;
            case "ub": serverBoostUnit(o.GetInt("uti"), o.GetInt("xp")); break;
            case "ui": serverInstantUnit(o.GetInt("uti"), o.GetInt("xp")); break;
            case "uc": serverCancelUnit(o.GetInt("uti"), o.GetInt("g")); break;
            case "uf": serverFinishUpgradeUnit(o.GetInt("uti"), o.GetInt("xp")); break;
            case "su": serverUpgradeSpell(o.GetInt("sti")); break;
            case "sb": serverBoostSpell(o.GetInt("sti"), o.GetInt("xp")); break;
            case "si": serverInstantSpell(o.GetInt("sti"), o.GetInt("xp")); break;
            case "sc": serverCancelSpell(o.GetInt("sti"), o.GetInt("g")); break;
            case "sf": serverFinishUpgradeSpell(o.GetInt("sti"), o.GetInt("xp")); break;
            // heroUp goes through onForgeLoaded, which replays the hero upgrade held in
            // QueueManager.
            case "heroUp": onForgeLoaded(forge); break;
            case "heroFinish":
            case "heroBoost":
            case "heroInstant": handleHeroItemResponse(cmd, o); break;
            case "heroCancel": serverCancelHero(o.GetInt("ps")); break;
            case "heroChange": serverChangeHero(o.GetInt("hi"), buildingId); break;
            case "heroBuy": serverUnlockHero(o); break;
        }
    }

    // The reply is the hero record with the item type that moved on.
    void handleHeroItemResponse(string cmd, ISFSObject o)
    {
        // The reply's itemID is a key into the hero's collapseItemIdMap. HeroManager reads the
        // hero id, rarity and level from the mapped item id string.
        string itemId = new SFSHero(o).collapseItemIdMap[o.GetInt("itemID")].ToString();
        int heroId = HeroManager.getHeroID(itemId), rare = HeroManager.getItemRare(itemId), level = HeroManager.getItemLevel(itemId);
        // heroFinish and heroBoost are matched by name; any other command reaching here is treated
        // as heroInstant.
        if (cmd == "heroFinish") serverFinishUpgradeHero(heroId, int.Parse(itemId), rare, level, o.GetInt("xp"));
        else if (cmd == "heroBoost") serverBoostHero(heroId, int.Parse(itemId), rare, level, o.GetInt("xp"));
        else serverInstantHero(heroId, int.Parse(itemId), rare, level, o.GetInt("xp"));
    }

    /// <summary>
    /// Acts on two error codes, compared by their enum names. Any other error message is ignored
    /// here.
    /// </summary>
    void handleExtensionResponseError(string cmd)
    {
        if (cmd.Equals(RisingErrorCode.BUILDING_FINISH_ID_INVALID.ToString()))
        {
            new BuildingFinishIdInvalidNotificationAdapter().show();
        }
        else if (cmd.Equals(RisingErrorCode.BUILDING_FINISH_SO_SOON.ToString()))
        {
            new BuildingFinishSoSoonNotificationAdapter().show();
            // The reply names no building: the one whose finish was sent goes back to upgrading
            // and reads its time again.
            BuildingV2 sending = getByState(BuildingState.SendingFinishUpgrade);
            if (sending != null)
            {
                serverErrorFinishUpgradeBuildingByCheatTime(sending.id);
            }
        }
    }

    void OnRoomCreate(BaseEvent evt)
    {

    }

    /// <summary>
    /// Stores the world chat payload in RuntimeCenterData for other screens to read; the
    /// leaderboard below is stored the same way.
    /// </summary>
    void HandleWorldChat(ISFSObject o)
    {
        RuntimeCenterData.worldChatData = o;
    }

    void HandleLeaderBoardPlayer(ISFSObject o)
    {
        RuntimeCenterData.playerLeaderboard = o;
    }

    void HandleEndBattle()
    {
        forge.showUpgradableHero();
    }

    /// <summary>
    /// Only a payment payload whose data carries materials refreshes the forge's upgradable-hero
    /// marks.
    /// </summary>
    void HandleCustomPayInShop(ISFSObject o)
    {
        if (!o.ContainsKey("data")) return;
        ISFSObject data = o.GetSFSObject("data");
        if (data.ContainsKey(ResourceType.materials.ToString()))
        {
            forge.showUpgradableHero();
        }
    }

    /// <summary>
    /// Puts an altar 6 units right of its warship, 2.5 below the unit anchor, at the unit parent's
    /// depth. It then calls the matching altar-moved handler by id, so the hero follows. Ids
    /// outside 131 to 134 are moved without a hero update.
    /// </summary>
    void setPosOfAltar(HeroAltarV2 altar, BuildingV2 warship)
    {
        Vector3 pos = new Vector3(warship.position.x + 6, unitAnchorTransform.position.y - 2.5f, unitParentTransform.position.z);
        altar.setPosition(pos);
        // Both the altar's stored position and its transform are set, so an altar that is already
        // loaded moves at once.
        altar.myTransform.position = pos;
        if (altar.id == 131)
        {
            onInfantryAltarPositionChanged(altar);
        }
        else if (altar.id == 132)
        {
            onSkirmisherAltarPositionChanged(altar);
        }
        else if (altar.id == 133)
        {
            onSupporterAltarPositionChanged(altar);
        }
        else if (altar.id == 134)
        {
            onCalvaryAltarPositionChanged(altar);
        }
    }

    /// <summary>
    /// There is nothing to move until the hero has been loaded.
    /// </summary>
    void setPosOfHero(HeroAltarV2 altar, HomeHero hero)
    {
        if (hero != null)
        {
            hero.setPosition(altar.position, hero.heroId);
        }
    }

    /// <summary>
    /// Runs after every layout. Clouds and bird get the new limits, and the street is laid again
    /// against the current sign positions.
    /// </summary>
    void updateBoundation()
    {
        updateCloudBoundation();
        updatebirdBoundation();
        showStreet();
    }

    /// <summary>
    /// Every call re-rolls each cloud's flip. Random.Range(0, 5) yields 0 to 4, so each cloud has a
    /// one-in-five chance of facing the other way.
    /// </summary>
    void updateCloudBoundation()
    {
        for (int i = 0; i < skyCloudList.Count; i++)
        {
            skyCloudList[i].flipX = UnityEngine.Random.Range(0, 5) == 0 ? true : false;
            skyCloudList[i].spriteRenderer.flipX = skyCloudList[i].flipX;
            skyCloudList[i].xLeft = leftLimit.position.x;
            skyCloudList[i].xRight = rightLimit.position.x;
            skyCloudList[i].move();
        }
    }

    void updatebirdBoundation()
    {
        if (bird != null)
        {
            bird.xLeft = leftLimit.position.x;
            bird.xRight = rightLimit.position.x;
            bird.move();
        }
    }


    /// <summary>
    /// Tasks are identified by their id string. A task with the id of a queued one replaces it in
    /// place when force is true, the default, and the method returns true. With force false it is
    /// rejected and returns false. Example: two showUnits calls for warship 601 before the first
    /// load finishes leave only the second task.
    /// </summary>
    bool addScreenAsyncTask(BaseAsyncTask task, bool force = true)
    {
        int index = indexOfTask(task);
        if (index > -1)
        {
            if (force)
            {
                screenAsyncTask[index] = task;
                return true;
            }
            else { 
            return false;
            }
        }
        screenAsyncTask.Add(task);        
        return true;
    }

    /// <summary>
    /// Returns the position of the queued task with the same id, or -1.
    /// </summary>
    public int indexOfTask(BaseAsyncTask task)
    {
        for (int i = 0; i < screenAsyncTask.Count; i++)
        {
            if (task.id.Equals(screenAsyncTask[i].id))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Rebuilds the unit group standing at a building. Nothing happens at level 0 or below, or when
    /// the building uses no unit type. Otherwise the old group named Unit_ plus the id is
    /// destroyed. If any units remain, a new group goes at the building's x and z on the unit
    /// anchor's height, and one loading task is queued with the building id as its id.
    /// </summary>
    void showUnits(BuildingV2 b)
    {
        if (b.level <= 0)
        {
            return;
        }
        int unitId = UnitManager.instance.getUsingUnitID(b.id);
        int unitType = UnitManager.getType(unitId);
        if (unitType <= 0)
        {
            return;
        }
        // Buildings of type 60 count units by unit type through UnitManager and get no runes.
        // Others read UnitTotal by unit id and use the defence runes.
        int unitTotal = BuildingManager.getBuildingType(b.id) == 60 ? UnitManager.instance.getCurrentTotalUnitByUnitType(unitType) : UnitTotal.get(unitId);

        // NewFromJsonData builds a separate object, so removing expired runes below leaves
        // RuntimeCenterData.myDefenseRunes untouched.
        ISFSObject mydef = BuildingManager.getBuildingType(b.id) == 60 ? SFSObject.NewInstance() : SFSObject.NewFromJsonData(RuntimeCenterData.myDefenseRunes.ToJson());

        Transform tf;
        string name = "Unit_" + b.id;
        for (int i = 0; i < unitParentTransform.childCount; i++)
        {
            tf = unitParentTransform.GetChild(i);
            if (tf.name.Equals(name))
            {
                // Destroy takes effect at the end of the frame, so the old group is still a child
                // while the new one is created.
                Destroy(tf.gameObject);
            }
        }
        if (unitTotal <= 0)
        {
            return;
        }
        float x = b.position.x;
        float z = b.position.z;
        GameObject unitParent = new GameObject();
        unitParent.name = name;
        new SetParentJob(unitParent.transform, unitParentTransform, false, false).exe();
        unitParent.transform.position = new Vector3(x, unitAnchorTransform.position.y, z);
        // The sorting group draws the whole unit group on the Unit sorting layer.
        SortingGroup sortingGroup = unitParent.AddComponent<SortingGroup>();
        sortingGroup.sortingLayerName = "Unit";

        string[] runeKeys = mydef.GetKeys();

        ISFSObject _mydef = SFSObject.NewInstance();
        // Drops each rune whose expire time lies before the current server time.
        for (int i = 0; i < runeKeys.Length; i++)
        {
            _mydef = mydef.GetSFSObject(runeKeys[i]);
            if ((mydef.GetSFSObject(runeKeys[i])).GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG) < SmartFoxConnection.serverTime)
            {
                mydef.RemoveElement(runeKeys[i]);
            }
        }
        _mydef = RuneManager.prepareRuneElite(mydef);
        if (_mydef != null)
        {
            int totalUnitRuneNumber = 0;
            runeKeys = _mydef.GetKeys();
            for (int i = 0; i < runeKeys.Length; i++)
            {
                // From here on, mydef holds the rune definition from RUNE_LIST, which lists the
                // unit types the rune affects.
                mydef = RuntimeCenterData.RUNE_LIST.GetSFSObject(runeKeys[i]);
                if (mydef.GetIntArray("unit_type").Contains(unitType))
                {
                    // Elite units = sum over runes whose unit_type list includes this unit type of
                    // the value prepareRuneElite stored, which already includes "elite".
                    totalUnitRuneNumber += _mydef.GetInt(runeKeys[i]);
                }
            }
            // The task's fourth argument gets unitTotal minus the rune units, and its last
            // argument gets the rune units. Example: 12 units with 5 from runes give 7 and 5. With
            // 12 or more from runes it becomes 0 and 12, so the rune count never exceeds the
            // total.
            if (totalUnitRuneNumber > 0)
            {
                if (totalUnitRuneNumber >= unitTotal)
                {
                    UnitLoadingAsyncTask t = new UnitLoadingAsyncTask(b.id.ToString(), b, unitType, 0, unitParent.transform, unitTotal);
                    addScreenAsyncTask(t);
                    return;
                }
                else
                {
                    UnitLoadingAsyncTask t2 = new UnitLoadingAsyncTask(b.id.ToString(), b, unitType, unitTotal - totalUnitRuneNumber, unitParent.transform, totalUnitRuneNumber);
                    addScreenAsyncTask(t2);
                    return;
                }
            }
        }
        // Without rune units, every unit goes in the fourth argument and 0 in the last.
        UnitLoadingAsyncTask t3 = new UnitLoadingAsyncTask(b.id.ToString(), b, unitType, unitTotal, unitParent.transform, 0);
        addScreenAsyncTask(t3);
    }

    /// <summary>
    /// Places the altar 6 units right of the warship, 2.5 below the unit anchor. If no child named
    /// HeroAltar_ plus the id exists yet, the sprite is loaded; otherwise the existing transform is
    /// moved. Unlike setPosOfAltar, it does not move the hero.
    /// </summary>
    public void showAltar(HeroAltarV2 heroAltar, WarshipV2 warship)
    {
        float x = warship.position.x;
        Vector3 pos = new Vector3(x + 6, unitAnchorTransform.position.y - 2.5f, unitParentTransform.position.z);

        Transform tf = unitParentTransform.Find("HeroAltar_" + heroAltar.id);
        if (tf == null)
        {
            heroAltar.setPosition(pos);
            heroAltar.loadSprite(true);
        }
        else
        {
            heroAltar.setPosition(pos);
            heroAltar.myTransform.position = pos;
        }
    }


    /// <summary>
    /// Reloads the hero assigned to an altar. The herosuse map is keyed by altar id. The altar id's
    /// last digit picks which hero field to destroy before a load is queued, with the hero id as
    /// task id, at the altar's position. An altar with no entry is left as it is.
    /// </summary>
    void showHero(HeroAltarV2 altar)
    {
        ISFSObject myuse = RuntimeCenterData.myUse.GetSFSObject("herosuse");
        string altarId = altar.id.ToString();
        // Example: altar 133 gives 3, which is the supporter.
        int heroType = altar.id % 10;
        if (myuse.ContainsKey(altarId))
        {
            int heroId = myuse.GetInt(altarId);
            if (heroCavalry != null && heroType == 4)
            {
                Destroy(heroCavalry.gameObject);
            }
            else if (heroInfantry != null && heroType == 1)
            {
                Destroy(heroInfantry.gameObject);
            }
            else if (heroSupporter != null && heroType == 3)
            {
                Destroy(heroSupporter.gameObject);
            }
            else if (heroSkirmisher != null && heroType == 2)
            {
                Destroy(heroSkirmisher.gameObject);
            }
            HeroLoadingAsyncTask t = new HeroLoadingAsyncTask(heroId.ToString(), altar.position, unitParentTransform);
            addScreenAsyncTask(t);
        }
    }

    /// <summary>
    /// Reloads the hero only when HeroManager reports that the item's rarity and level count as
    /// evolved.
    /// </summary>
    void showEvolvedHero(int heroID, int itemRare, int itemLv)
    {
        if (HeroManager.hasItemEvolved(itemRare, itemLv))
        {
            int altarID = HeroManager.getAltarID(heroID);
            HeroAltarV2 altar = getAltarById(altarID);
            showHero(altar);
        }
    }

    /// <summary>
    /// Hides the selection name and menu only when both singletons exist, then clears the
    /// highlight.
    /// </summary>
    public void unSelectedGameObject()
    {
        if (SelectedBuildingName.getIns() != null && MenuSelectedBuilding.getIns() != null)
        {
            SelectedBuildingName.getIns().disable();
            MenuSelectedBuilding.getIns().disable();
        }
        if (selectedGameObject != null)
        {
            selectedGameObject.setSelected(false);
            selectedGameObject = null;
        }
    }

    /// <summary>
    /// Dispatches by the clicked object's name; other names do nothing.
    /// </summary>
    public void clickOnUI(GameObject go)
    {
        if ("ArchivementButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button, false);
            // Achievements open when either the runtime data or the instance cache is present;
            // otherwise a wait notice is shown.
            if (RuntimeCenterData.ACHIEVEMENT != null || AchievementInstance.instance.cache != null)
            {
                AchievementInstance.instance.layoutUI(OverlayCanvasController.getIns().transform);
            }
            else
            {
                new WaitForDataNotificationAdapter().show();
            }
        }
        else if ("MapButton".Equals(go.name))
        {
            changeScene("showWorldMap");
        }
        else if ("Chat2Admin".Equals(go.name))
        {
            showFacebookMessanger();
        }
    }

    /// <summary>
    /// Covers the screen with clouds and calls the named method of this class one second later, by
    /// name. callbackFunction must therefore match a method here exactly.
    /// </summary>
    void changeScene(string callbackFunction)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        CloudCoverController.show0(CloudCoverController.Anims.cover, null);
        Invoke(callbackFunction, 1);
    }

    void showWorldMap()
    {
        ScreenManager.ShowWorldMapScene();
    }

    /// <summary>
    /// Clears leftApp before opening the messenger, so the check one second later reflects only
    /// this attempt.
    /// </summary>
    void showFacebookMessanger()
    {
        leftApp = false;
        StartCoroutine(OpenFacebookMessanger("fb://messaging/000000000000000"));
    }

    /// <summary>
    /// Tries the app link first. If no pause was seen after one second, it opens the web page; if
    /// one was, it only clears the flag.
    /// </summary>
    IEnumerator OpenFacebookMessanger(string linkPage)
    {
        Application.OpenURL(linkPage);
        yield return new WaitForSeconds(1f);
        if (leftApp)
        {
            leftApp = false;
        }
        else
        {
            Application.OpenURL("https://www.facebook.com/000000000000000");
        }
    }

    /// <summary>
    /// Marks that the application was paused, which OpenFacebookMessanger reads.
    /// </summary>
    void OnApplicationPause()
    {
        leftApp = true;
    }

    /// <summary>
    /// Does nothing when no InstantDialog is open; disableCancel below works the same way.
    /// </summary>
    public void disableBoost(int b)
    {
        if (InstantDialog.instance != null)
        {
            InstantDialog.instance.disableBoost(b);
        }
    }

    public void disableCancel(int b)
    {
        if (InstantDialog.instance != null)
        {
            InstantDialog.instance.disableCancel(b);
        }
    }

    /// <summary>
    /// When a building's object finishes loading, an upgrade that QueueManager still holds for it
    /// is replayed through serverUpgradeBuilding. The castle's load also checks the raid flag until
    /// a raid has been shown once.
    /// </summary>
    public void onBuildingGameObjectLoaded(BuildingV2 building)
    {
        if (QueueManager.isUpgrading(building.id))
        {
            serverUpgradeBuilding(building.id);
        }
        // isShowUserRaided is set only when the flag is true, so a castle reload checks again
        // after a false result.
        if (building is CastleV2 && !isShowUserRaided)
        {
            handleUserRaided(UserController.getUserHasFire(SmartFoxConnection.getMe()));
        }
    }

    /// <summary>
    /// Replays a hero item upgrade held in QueueManager, but only when a hero id and a positive
    /// finish time are queued. The item id comes from HeroManager as a string and is parsed to int.
    /// The forge argument is not read.
    /// </summary>
    public void onForgeLoaded(ForgeV2 forge)
    {
        if (QueueManager.heroId > 0)
        {
            string itemId = HeroManager.getItemID(QueueManager.heroId, QueueManager.itemType, QueueManager.itemRare, QueueManager.itemLv);
            int thirdDigitItemId = int.Parse(itemId);
            if (QueueManager.heroFinishTime > 0)
            {
                serverUpgradeHero(QueueManager.heroId, thirdDigitItemId, QueueManager.itemRare);
            }
        }
    }

    /// <summary>
    /// Replays queued unit and spell upgrades independently; each needs a positive type and a
    /// positive finish time.
    /// </summary>
    public void onAcademyLoaded(AcademyV2 academy)
    {
        if (QueueManager.unitType > 0 && QueueManager.unitFinishTime > 0)
        {
            serverUpgradeUnit(QueueManager.unitType);
        }
        if (QueueManager.spellType > 0 && QueueManager.spellFinishTime > 0)
        {
            serverUpgradeSpell(QueueManager.spellType);
        }
    }

    /// <summary>
    /// The altar is placed in any case. The infantry units are skipped when the tutorial's
    /// reinforce step returns true.
    /// </summary>
    public void onInfantryWarshipLoaded(WarshipV2 infantryWarship)
    {
        showAltar(heroAltarInfantry, infantryWarship);
        if (TutorialFlowController.Instance.reinforceInfantryWarship1())
        {
            // do nothing
        }
        else
        {
            showUnits(infantryWarship);
        }
    }

    /// <summary>
    /// Each of the other warships loads its altar first, then rebuilds its units.
    /// </summary>
    public void onSupporterWarshipLoaded(WarshipV2 supporterWarShip)
    {
        showAltar(heroAltarSupporter, supporterWarShip);
        showUnits(supporterWarShip);
    }

    public void onSkirmisherWarshipLoaded(WarshipV2 skirmisherWarShip)
    {
        showAltar(heroAltarSkirmisher, skirmisherWarShip);
        showUnits(skirmisherWarShip);
    }

    public void onCalvaryWarshipLoaded(WarshipV2 calvaryWarShip)
    {
        showAltar(heroAltarCavalry, calvaryWarShip);
        showUnits(calvaryWarShip);
    }

    /// <summary>
    /// A moved warship rebuilds its units and moves its altar, which in turn moves the altar's
    /// hero.
    /// </summary>
    public void onInfantryWarshipPositionChanged(WarshipV2 infantryWarship)
    {
        showUnits(infantryWarship);
        setPosOfAltar(heroAltarInfantry, infantryWarship);
    }

    public void onSupporterWarshipPositionChanged(WarshipV2 supporterWarShip)
    {
        showUnits(supporterWarShip);
        setPosOfAltar(heroAltarSupporter, supporterWarShip);
    }

    public void onSkirmisherWarshipPositionChanged(WarshipV2 skirmisherWarShip)
    {
        showUnits(skirmisherWarShip);
        setPosOfAltar(heroAltarSkirmisher, skirmisherWarShip);
    }

    public void onCalvaryWarshipPositionChanged(WarshipV2 calvaryWarShip)
    {
        showUnits(calvaryWarShip);
        setPosOfAltar(heroAltarCavalry, calvaryWarShip);
    }

    /// <summary>
    /// A loaded altar loads the hero assigned to it.
    /// </summary>
    public void onInfantryAltarLoaded(HeroAltarV2 infantryAltar)
    {
        showHero(infantryAltar);
    }

    public void onSupporterAltarLoaded(HeroAltarV2 supporterAltar)
    {
        showHero(supporterAltar);
    }

    public void onSkirmisherAltarLoaded(HeroAltarV2 skirmisherAltar)
    {
        showHero(skirmisherAltar);
    }

    public void onCalvaryAltarLoaded(HeroAltarV2 calvaryAltar)
    {
        showHero(calvaryAltar);
    }

    /// <summary>
    /// A moved altar moves its hero, if one is loaded.
    /// </summary>
    public void onInfantryAltarPositionChanged(HeroAltarV2 infantryAltar)
    {
        setPosOfHero(infantryAltar, heroInfantry);
    }

    public void onSupporterAltarPositionChanged(HeroAltarV2 supporterAltar)
    {
        setPosOfHero(supporterAltar, heroSupporter);
    }

    public void onSkirmisherAltarPositionChanged(HeroAltarV2 skirmisherAltar)
    {
        setPosOfHero(skirmisherAltar, heroSkirmisher);
    }

    public void onCalvaryAltarPositionChanged(HeroAltarV2 calvaryAltar)
    {
        setPosOfHero(calvaryAltar, heroCavalry);
    }

    /// <summary>
    /// Defence camps rebuild their units on load and on every move.
    /// </summary>
    public void onSupporterDefCampLoaded(DefCamV2 a)
    {
        showUnits(a);
    }

    public void onSkirmisherDefCampLoaded(DefCamV2 a)
    {
        showUnits(a);
    }

    public void onDefCamPositionChanged(DefCamV2 defcam)
    {
        showUnits(defcam);
    }

    /// <summary>
    /// Replays a queued defence summoning. runeClass 2 belongs to the defence statue, just as
    /// clientSummonRune sends class 2 for any building other than 102.
    /// </summary>
    public void onDefStatueLoaded(DefStatueV2 defStatue)
    {
        if (QueueManager.runeClass == 2 && QueueManager.runeType > 0 && QueueManager.runeFinishTime > 0)
        {
            serverSummonRune(defStatue.id);
        }
    }

    /// <summary>
    /// Replays a queued attack summoning (runeClass 1), then hands the statue's object to the rune
    /// tutorial.
    /// </summary>
    public void onAtkStatueLoaded(StatueV2 statue)
    {
        if (QueueManager.runeClass == 1 && QueueManager.runeType > 0 && QueueManager.runeFinishTime > 0)
        {
            serverSummonRune(statue.id);
        }
        TutorialFlowRuneController.Instance.forceBuildRune(statue.b.gameObject);
    }

    /// <summary>
    /// The street spans from defSign to atkSign, so whichever sign loads second starts showStreet.
    /// </summary>
    public void onAtkSignLoaded(AtkSignV2 sign)
    {
        if (defSign.b != null)
        {
            showStreet();
        }
    }

    public void onDefSignLoaded(DefSignV2 sign)
    {
        if (atkSign.b != null)
        {
            showStreet();
        }
    }

    /// <summary>
    /// Client methods send the request through GlobalService first. They then forward the same call
    /// with the id to every building and colossus, and which object reacts is up to its own method.
    /// The other client* building methods below follow this pattern.
    /// </summary>
    public void clientUpgradeBuilding(int buildingId)
    {
        GlobalService.updateHomeBuilding(buildingId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientUpgradeBuilding(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].clientUpgradeBuilding(buildingId);
        }
    }

    public void clientBoostBuilding(int buildingId, int clientCost)
    {
        GlobalService.boostHomeBuilding(buildingId, clientCost);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientBoostBuilding(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].clientBoostBuilding(buildingId);
        }
    }

    public void clientInstantBuilding(int buildingId)
    {
        GlobalService.instantHomeBuilding(buildingId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientInstantBuilding(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].clientInstantBuilding(buildingId);
        }
    }

    public void clientCancelBuilding(int buildingId)
    {
        GlobalService.cancelUpdateHomeBuilding(buildingId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientCancelBuilding(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].clientCancelBuilding(buildingId);
        }
    }

    /// <summary>
    /// The open instant dialog loses its boost and cancel buttons for this building before the
    /// finish is forwarded.
    /// </summary>
    public void clientFinishUpgradeBuilding(int buildingId)
    {
        GlobalService.finishHomeBuilding(buildingId);
        disableBoost(buildingId);
        disableCancel(buildingId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientFinishUpgradeBuilding(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].clientFinishUpgradeBuilding(buildingId);
        }
    }

    /// <summary>
    /// Server methods apply a confirmed result. They forward the id to every building and colossus
    /// without sending anything; the reply handlers add flying rewards first.
    /// onBuildingGameObjectLoaded also calls this one to replay a queued upgrade.
    /// </summary>
    public void serverUpgradeBuilding(int buildingId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverUpgradeBuilding(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverUpgradeBuilding(buildingId);
        }
    }

    public void serverUpgradeBuildingError(int buildingId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverUpgradeBuildingError(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverUpgradeBuildingError(buildingId);
        }
    }

    /// <summary>
    /// Boost, instant and finish fly the reply's XP from the building. Cancel flies the reply's g
    /// value as gold.
    /// </summary>
    public void serverBoostBuilding(int buildingId, int gapXP)
    {
        showEffXP(buildingId, gapXP);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverBoostBuilding(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverBoostBuilding(buildingId);
        }
    }

    public void serverInstantBuilding(int buildingId, int gapXP)
    {
        showEffXP(buildingId, gapXP);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverInstantBuilding(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverInstantBuilding(buildingId);
        }
    }

    public void serverCancelBuilding(int buildingId, int gapGold)
    {
        showEffGold(buildingId, gapGold);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverCancelBuilding(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverCancelBuilding(buildingId);
        }
    }

    /// <summary>
    /// Finishing building 11 also refreshes ShowUnlockClanState before the finish is forwarded.
    /// </summary>
    public void serverFinishUpgradeBuilding(int buildingId, int gapXP)
    {
        showEffXP(buildingId, gapXP);

        if (buildingId == 11)
        {
            ShowUnlockClanState.getIns().updateUI();
        }

        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverFinishUpgradeBuilding(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverFinishUpgradeBuilding(buildingId);
        }
    }
    /// <summary>
    /// Unlocks every building in the array, then lays the row out again and reloads sprites. Newly
    /// visible buildings widen the row and shift the limits, clouds and street.
    /// </summary>
    public void serverUnlockBuildings(ISFSArray newBuildings)
    {
        for (int i = 0; i < newBuildings.Count; i++)
        {
            unlockBuilding(newBuildings.GetSFSObject(i));
        }
        layoutBuildingV2();
        loadBuildingSprites();
    }

    void unlockBuilding(ISFSObject data)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].unlock(data);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].unlock(data);
        }
    }

    /// <summary>
    /// Forwarded for a building whose finish was rejected. handleExtensionResponseError calls it
    /// with the building found in SendingFinishUpgrade.
    /// </summary>
    public void serverErrorFinishUpgradeBuildingByCheatTime(int buildingId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverErrorFinishUpgradeBuildingByCheatTime(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverErrorFinishUpgradeBuildingByCheatTime(buildingId);
        }
    }

    /// <summary>
    /// Collect calls reach only listBuildingV2; the colossi take no part.
    /// </summary>
    public void clientCollectFood(int buildingId)
    {
        GlobalService.collectFoodFromBuilding(buildingId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientCollectFood(buildingId);
        }
    }

    /// <summary>
    /// The flying food uses the amount from the reply's f key.
    /// </summary>
    public void serverCollectFood(int buildingId, int moreFood)
    {
        BuildingV2 b = getById(buildingId);
        showEffFood(b, moreFood);

        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverCollectFood(buildingId);
        }
    }

    public void clientCollectGold(int buildingId)
    {
        GlobalService.collectGoldFromBuilding(buildingId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientCollectGold(buildingId);
        }
    }

    public void serverCollectGold(int buildingId, int moreGold)
    {
        BuildingV2 b = getById(buildingId);
        showEffGold(b, moreGold);

        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverCollectGold(buildingId);
        }
    }

    /// <summary>
    /// Unit and spell calls reach only listBuildingV2, and their effects fly from the academy.
    /// </summary>
    public void clientUpgradeUnit(int unitTypeId)
    {
        GlobalService.updateHomeUnit(unitTypeId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientUpgradeUnit(unitTypeId);
        }
    }

    /// <summary>
    /// Only the cost goes to GlobalService; the unit type is forwarded to the buildings.
    /// </summary>
    public void clientBoostUnit(int unitTypeId, int clientCost)
    {
        GlobalService.boostHomeUnit(clientCost);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientBoostUnit(unitTypeId);
        }
    }

    public void clientInstantUnit(int unitTypeId)
    {
        GlobalService.instantHomeUnit(unitTypeId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientInstantUnit(unitTypeId);
        }
    }

    public void clientCancelUnit(int unitTypeId)
    {
        GlobalService.cancelUpdateHomeUnit();
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientCancelUnit(unitTypeId);
        }
    }

    public void clientChangeUnit(int oldUnitId, int newUnitId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientChangeUnit(oldUnitId, newUnitId);
        }
    }

    /// <summary>
    /// Disables the instant dialog's academy buttons before forwarding.
    /// </summary>
    public void clientFinishUpgradeUnit(int unitTypeId)
    {
        GlobalService.finishHomeUnit();
        disableBoost(academy.id);
        disableCancel(academy.id);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientFinishUpgradeUnit(unitTypeId);
        }
    }

    public void serverUpgradeUnit(int unitTypeId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverUpgradeUnit(unitTypeId);
        }
    }

    public void serverBoostUnit(int unitTypeId, int gapXP)
    {
        showEffXP(academy.id, gapXP);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverBoostUnit(unitTypeId);
        }
    }

    public void serverInstantUnit(int unitTypeId, int gapXP)
    {
        showEffXP(academy.id, gapXP);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverInstantUnit(unitTypeId);
        }
    }

    /// <summary>
    /// The value shown as gold here is the reply's g key, passed in by handleBuildingResponse.
    /// </summary>
    public void serverCancelUnit(int unitTypeId, int gapXP)
    {
        showEffGold(academy.id, gapXP);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverCancelUnit(unitTypeId);
        }
    }

    public void serverFinishUpgradeUnit(int unitTypeId, int gapXP)
    {
        showEffXP(academy.id, gapXP);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverFinishUpgradeUnit(unitTypeId);
        }
    }

    /// <summary>
    /// Rebuilds the units at the building before forwarding.
    /// </summary>
    public void serverChangeUnit(int oldUnitId, int newUnitId, int buildingId)
    {
        showUnits(getById(buildingId));
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverChangeUnit(oldUnitId, newUnitId, buildingId);
        }
    }


    /// <summary>
    /// Finds the warship for the unit type through BuildingManager, rebuilds its units, and
    /// forwards with both ids.
    /// </summary>
    public void serverReinforceUnit(int unitTypeId)
    {
        int buildingID = BuildingManager.getWarshipIdByUnitType(unitTypeId);
        showUnits(getById(buildingID));
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverReinforceUnit(unitTypeId, buildingID);
        }
    }

    public void serverErrorFinishUpgradeUnitByCheatTime(int unitTypeId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverErrorFinishUpgradeUnitByCheatTime(unitTypeId);
        }
    }

    /// <summary>
    /// The unlocked unit type arrives as a string under key, and its tens place picks the warship
    /// whose unit info and units are refreshed. Types in the 20s and 30s also rebuild defence camps
    /// 152 and 153. Example: 23 gives 2, so warship 602 and camp 152. Other tens values only
    /// refresh the academy.
    /// </summary>
    public void serverUnlockUnit(ISFSObject o)
    {
        int utId = int.Parse(o.GetUtfString("key"));

        int level = (int)(utId / 10);
        int buildingId = 0;
        switch (level)
        {
            case 1:
                buildingId = 601;
                WarshipV2 w = getById(buildingId) as WarshipV2;
                w.setUnitInfo();
                showUnits(w);
                break;
            case 2:
                buildingId = 602;
                w = getById(buildingId) as WarshipV2;
                w.setUnitInfo();
                showUnits(w);
                buildingId = 152;
                showUnits(getById(buildingId));
                break;
            case 3:
                buildingId = 603;
                w = getById(buildingId) as WarshipV2;
                w.setUnitInfo();
                showUnits(w);
                buildingId = 153;
                showUnits(getById(buildingId));
                break;
            case 4:
                buildingId = 604;
                w = getById(buildingId) as WarshipV2;
                w.setUnitInfo();
                showUnits(w);
                break;
        }
        // Every unit unlock refreshes the academy's upgradable-unit marks, whichever branch ran.
        academy.showUpgradableUnit();
    }

    public void clientUpgradeSpell(int spellId)
    {
        GlobalService.updateHomeSpell(spellId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientUpgradeSpell(spellId);
        }
    }

    public void clientBoostSpell(int spellId, int clientCost)
    {
        GlobalService.boostHomeSpell(clientCost);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientBoostSpell(spellId);
        }
    }

    public void clientInstantSpell(int spellId)
    {
        GlobalService.instantHomeSpell(spellId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientInstantSpell(spellId);
        }
    }

    public void clientCancelSpell(int spellId)
    {
        GlobalService.cancelUpdateHomeSpell();
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientCancelSpell(spellId);
        }
    }

    public void clientFinishUpgradeSpell(int spellId)
    {
        GlobalService.finishHomeSpell();
        disableBoost(academy.id);
        disableCancel(academy.id);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientFinishUpgradeSpell(spellId);
        }
    }

    public void serverUpgradeSpell(int spellId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverUpgradeSpell(spellId);
        }
    }

    public void serverBoostSpell(int spellId, int gapXP)
    {
        showEffXP(academy.id, gapXP);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverBoostSpell(spellId);
        }
    }

    public void serverInstantSpell(int spellId, int gapXP)
    {
        showEffXP(academy.id, gapXP);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverInstantSpell(spellId);
        }
    }

    public void serverCancelSpell(int spellId, int gapGold)
    {
        showEffGold(academy.id, gapGold);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverCancelSpell(spellId);
        }
    }

    public void serverFinishUpgradeSpell(int spellId, int gapXP)
    {
        showEffXP(academy.id, gapXP);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverFinishUpgradeSpell(spellId);
        }
    }

    public void serverErrorFinishUpgradeSpellByCheatTime(int spellId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverErrorFinishUpgradeSpellByCheatTime(spellId);
        }
    }

    /// <summary>
    /// A spell unlock only refreshes the academy marks; the payload is not read.
    /// </summary>
    public void serverUnlockSpell(ISFSObject o)
    {
        academy.showUpgradableUnit();
    }

    /// <summary>
    /// Hero calls reach only listBuildingV2, and itemLv is not forwarded.
    /// </summary>
    public void clientUpgradeHero(int heroId, int itemID, int itemRare, int itemLv)
    {
        GlobalService.updateHomeHero(heroId, itemID);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientUpgradeHero(heroId, itemID, itemRare);
        }
    }

    public void clientBoostHero(int clientCost)
    {
        GlobalService.boostHomeHero(clientCost);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientBoostHero();
        }
    }

    public void clientInstantHero(int heroId, int itemID, int itemRare, int itemLv)
    {
        GlobalService.instantHomeHero(heroId, itemID);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientInstantHero(heroId, itemID, itemRare);
        }
    }

    public void clientCancelHero()
    {
        GlobalService.cancelUpdateHomeHero();
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientCancelHero();
        }
    }

    public void clientFinishUpgradeHero(int heroId, int itemID, int itemRare)
    {
        GlobalService.finishHomeHero();
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientFinishUpgradeHero(heroId, itemID, itemRare);
        }
    }

    // Buys the hero with diamonds for the altar; the server's unlock puts it on an altar (serverUnlockHero).
    public void clientBuyHero(int heroId, int altarID)
    {
        // Sends hi and bi, the same keys handleBuildingResponse reads back for heroChange. Nothing
        // changes locally until the reply arrives.
        ISFSObject sfso = SFSObject.NewInstance();
        sfso.PutInt("hi", heroId);
        sfso.PutInt("bi", altarID);
        SmartFoxConnection.send("heroBuy", sfso, null);
    }

    public void clientChangeHero(int heroId, int altarID)
    {
        GlobalService.changeHero(altarID, heroId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientChangeHero(heroId, altarID);
        }
    }

    public void serverUpgradeHero(int heroId, int itemID, int itemRare)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverUpgradeHero(heroId, itemID, itemRare);
        }
    }

    /// <summary>
    /// Boost, instant and finish fly XP from the forge, and reload the altar's hero when the item
    /// has evolved.
    /// </summary>
    public void serverBoostHero(int heroId, int itemID, int itemRare, int itemLv, int gapXP)
    {
        showEffXP(forge.id, gapXP);
        showEvolvedHero(heroId, itemRare, itemLv);

        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverBoostHero(heroId, itemID, itemRare);
        }
    }

    public void serverInstantHero(int heroId, int itemID, int itemRare, int itemLv, int gapXP)
    {
        showEffXP(forge.id, gapXP);
        showEvolvedHero(heroId, itemRare, itemLv);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverInstantHero(heroId, itemID, itemRare);
        }
    }

    /// <summary>
    /// A cancelled hero upgrade flies the reply's ps value as power stones from the forge.
    /// </summary>
    public void serverCancelHero(int gapPS)
    {
        showEffPS(forge.id, gapPS);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverCancelHero();
        }
    }

    public void serverFinishUpgradeHero(int heroId, int itemID, int itemRare, int itemLv, int gapXP)
    {
        showEffXP(forge.id, gapXP);
        showEvolvedHero(heroId, itemRare, itemLv);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverFinishUpgradeHero(heroId, itemID, itemRare);
        }
    }

    public void serverErrorFinishUpgradeHeroByCheatTime(int heroId, int itemID, int itemRare)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverErrorFinishUpgradeHeroByCheatTime(heroId, itemID, itemRare);
        }
    }

    /// <summary>
    /// Reloads the hero on the given altar, then forwards.
    /// </summary>
    public void serverChangeHero(int newHeroId, int altarId)
    {
        HeroAltarV2 altar = getAltarById(altarId);
        showHero(altar);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverChangeHero(newHeroId, altarId);
        }
    }

    /// <summary>
    /// Picks the first altar, in the order infantry, skirmisher, supporter, cavalry, whose hero is
    /// not loaded or is already this hero, and reloads it. showHero loads only when herosuse lists
    /// that altar. The forge marks are refreshed afterwards.
    /// </summary>
    public void serverUnlockHero(ISFSObject o)
    {
        int heroId = int.Parse(o.GetUtfString("key"));
        if (heroInfantry == null || (heroInfantry != null && heroInfantry.heroId == heroId))
        {
            showHero(heroAltarInfantry);
        }
        else if (heroSkirmisher == null || (heroSkirmisher != null && heroSkirmisher.heroId == heroId))
        {
            showHero(heroAltarSkirmisher);
        }
        else if (heroSupporter == null || (heroSupporter != null && heroSupporter.heroId == heroId))
        {
            showHero(heroAltarSupporter);
        }
        else if (heroCavalry == null || (heroCavalry != null && heroCavalry.heroId == heroId))
        {
            showHero(heroAltarCavalry);
        }
        forge.showUpgradableHero();
    }

    /// <summary>
    /// Summoning at building 102 sends rune class 1, and at any other building class 2. The gem
    /// type and building id are forwarded to buildings and colossi.
    /// </summary>
    public void clientSummonRune(int runeType, int gemType, int buildingID)
    {
        if (buildingID == 102)
        {
            GlobalService.runeCreate(1, runeType, gemType);
        }
        else
        {
            GlobalService.runeCreate(2, runeType, gemType);
        }
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientSummonRune(gemType, buildingID);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].clientSummonRune(gemType, buildingID);
        }
    }

    public void clientBoostRune(int buildingId, int clientCost)
    {
        GlobalService.runeBoost(buildingId, clientCost);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientBoostRune(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].clientBoostRune(buildingId);
        }
    }

    /// <summary>
    /// After forwarding, a rune found in myruneData is deleted there and removed at once through
    /// serverRemoveRune with its stored class, without waiting for a reply.
    /// </summary>
    public void clientRemoveRune(int buildingId, string runeId)
    {
        GlobalService.runeRemove(runeId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientRemoveRune(buildingId, runeId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].clientRemoveRune(buildingId, runeId);
        }
        ISFSObject _myRune = RuntimeCenterData.myruneData.GetSFSObject(runeId);
        if (_myRune != null)
        {
            int runeClass = _myRune.GetInt(GameDefine.Rune.R_CLASS_INT);
            RuntimeCenterData.myruneData.RemoveElement(runeId);
            serverRemoveRune(runeId, runeClass);
        }
    }

    public void clientCancelRune(int buildingId)
    {
        GlobalService.runeCreationCancel();
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientCancelRune(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].clientCancelRune(buildingId);
        }
    }

    public void clientDeployRune(int buildingId)
    {
        GlobalService.runeDeploy(buildingId);
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientDeployRune(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].clientDeployRune(buildingId);
        }
    }

    /// <summary>
    /// Rune server methods forward to both lists.
    /// </summary>
    public void serverSummonRune(int buildingId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverSummonRune(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverSummonRune(buildingId);
        }
    }

    /// <summary>
    /// Buildings whose BuildingManager type is 15 have their units rebuilt right after their
    /// forward; remove, reuse and deploy do the same.
    /// </summary>
    public void serverBoostRune(int buildingId, int gemType, int runeType)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverBoostRune(buildingId, gemType, runeType);
            if (BuildingManager.getBuildingType(listBuildingV2[i].id) == 15)
            {
                showUnits(listBuildingV2[i]);
            }
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverBoostRune(buildingId, gemType, runeType);
        }
    }

    /// <summary>
    /// Rune class 1 maps to building 102 and any other class to 101. That id, not one from a
    /// caller, is forwarded.
    /// </summary>
    public void serverRemoveRune(string runeId, int runeClass)
    {
        int buildingGemstoneStatue = (runeClass == 1) ? 102 : 101;

        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverRemoveRune(buildingGemstoneStatue, runeId);
            if (BuildingManager.getBuildingType(listBuildingV2[i].id) == 15)
            {
                showUnits(listBuildingV2[i]);
            }
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverRemoveRune(buildingGemstoneStatue, runeId);

        }
    }

    public void serverReuseRune(string runeId, int runeClass, ISFSObject runeReuse)
    {
        int buildingGemstoneStatue = (runeClass == 1) ? 102 : 101;
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverReuseRune(buildingGemstoneStatue, runeId, runeReuse);
            if (BuildingManager.getBuildingType(listBuildingV2[i].id) == 15)
            {
                showUnits(listBuildingV2[i]);
            }
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverReuseRune(buildingGemstoneStatue, runeId, runeReuse);
        }
    }

    public void serverCancelRune(int buildingId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverCancelRune(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverCancelRune(buildingId);
        }
    }

    public void serverDeployRune(int buildingId, int gemType, int runeType)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverDeployRune(buildingId, gemType, runeType);
            if (BuildingManager.getBuildingType(listBuildingV2[i].id) == 15)
            {
                showUnits(listBuildingV2[i]);
            }
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverDeployRune(buildingId, gemType, runeType);
        }
    }

    public void serverErrorFinishSummonRuneByCheatTime(int buildingId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverErrorFinishSummonRuneByCheatTime(buildingId);
        }
        for (int i = 0; i < listColossus.Count; i++)
        {
            listColossus[i].serverErrorFinishSummonRuneByCheatTime(buildingId);
        }
    }

    /// <summary>
    /// Only two classes are mapped, 1 to 102 and 2 to 101, and the colossi then get serverUseRune.
    /// Any other class is logged as an error and nothing changes.
    /// </summary>
    public void serverUnitChangeRune(int runeClass)
    {
        int buildingGemstoneStatueID = -1;
        if (runeClass == 1)
        {
            buildingGemstoneStatueID = 102;
        }
        else if (runeClass == 2)
        {
            buildingGemstoneStatueID = 101;
        }
        if (buildingGemstoneStatueID > 0)
        {
            for (int i = 0; i < listColossus.Count; i++)
            {
                listColossus[i].serverUseRune(buildingGemstoneStatueID);
            }
        }
        else
        {
            Debug.LogErrorFormat("Error rune class {0}", runeClass);
        }
    }

    /// <summary>
    /// Gate and tower changes send through GlobalService with the new level, and forward the old
    /// and new ids to listBuildingV2 only.
    /// </summary>
    public void clientChangeGate(int oldGateId, int newGateId, int newGateLv)
    {
        GlobalService.changeGate(oldGateId, newGateId, newGateLv);

        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientChangeGate(oldGateId, newGateId);
        }
    }

    public void serverChangeGate(int oldGateId, int newGateId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverChangeGate(oldGateId, newGateId);
        }
    }

    public void clientChangeTower(int oldTowerId, int newTowerId, int newTowerLv)
    {
        GlobalService.changeTower(oldTowerId, newTowerId, newTowerLv);

        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].clientChangeTower(oldTowerId, newTowerId);
        }
    }

    public void serverChangeTower(int oldTowerId, int newTowerId)
    {
        for (int i = 0; i < listBuildingV2.Count; i++)
        {
            listBuildingV2[i].serverChangeTower(oldTowerId, newTowerId);
        }
    }

    #region ***street***
    /// <summary>
    /// Moves the street parent to defSign's x at the anchor's height and lays street pieces
    /// rightwards. isFirst decides whether laying starts at defSign or continues from the last
    /// piece. Example: on the first call isFirst goes from 0 to 1, the whole street is laid from
    /// defSign, and then it becomes 2.
    /// </summary>
    public void showStreet()
    {
        if (isFirst == 0)
        {
            isFirst++;
        }
        yAnchor = go_StreetNCitizen_Anchor.position.y;
        go_Street_Parent.transform.position = new Vector3(defSign.position.x, yAnchor, 0);
        bornStreet(defSign.position.x);
        isFirst++;
    }

    /// <summary>
    /// Places the closing piece at the given left edge. Its placement ends the chain and triggers
    /// onStreetLoaded.
    /// </summary>
    void bornShortStreet(float xLeftStreet)
    {
        GameObject _go_street = (GameObject)Instantiate(prefab_Street[2]);
        setStreetToWorld(_go_street, xLeftStreet, true);
    }

    /// <summary>
    /// Places one random street piece with its left edge at xLeftStreet. Once isFirst is 2 or more,
    /// the edge is the right anchor of the last child instead, and nothing is added when that edge
    /// already reaches atkSign.
    /// </summary>
    void bornStreet(float xLeftStreet)
    {
        if (isFirst >= 2)
        {
            xLeftStreet = go_Street_Parent.GetChild(go_Street_Parent.childCount - 1).Find("RightAnchor").position.x;
            if (xLeftStreet >= atkSign.position.x)
            {
                return;
            }
        }

        int _index = list_Street[UnityEngine.Random.Range(0, list_Street.Count)];
        GameObject _go_street = (GameObject)Instantiate(prefab_Street[_index]);
        setStreetToWorld(_go_street, xLeftStreet);
    }

    /// <summary>
    /// Places a piece and continues the chain recursively. While the new piece's right anchor is
    /// left of atkSign, another piece follows. A piece that reaches or passes atkSign is destroyed
    /// and replaced by the short piece at the same left edge. Recursion depth equals the number of
    /// pieces laid.
    /// </summary>
    void setStreetToWorld(GameObject go, float xLeftStreet, bool shortStreet = false)
    {
        go.name = "Street";

        float oldX = xLeftStreet; //vị trí cuối cũ

        // Converts the left edge into the centre x the transform needs: add half the collider
        // width, then subtract the collider's x offset. Example: a left edge of 10, width 8 and
        // offset 0.5 give 13.5.
        xLeftStreet += (go.transform.GetComponent<BoxCollider2D>().bounds.size.x / 2) - go.transform.GetComponent<BoxCollider2D>().offset.x;
        go.transform.position = new Vector3(xLeftStreet, yAnchor, go_Street_Parent.position.z);

        new SetParentJob(go.transform, go_Street_Parent, true, false).exe();

        if (!shortStreet)
        {
            xLeftStreet = go.transform.Find("RightAnchor").position.x; //vị trí mới
            if (xLeftStreet < atkSign.position.x)
            {
                bornStreet(xLeftStreet);
            }
            else
            {
                xLeftStreet = oldX;
                Destroy(go);
                bornShortStreet(xLeftStreet);
            }
        }
        else
        {
            // Only the short closing piece reaches here, so ships and citizens are shown once per
            // completed street.
            onStreetLoaded();
        }
    }

    /// <summary>
    /// Each ship is queued at most once by its show* method; showCitizen adds citizens or gives
    /// existing ones new bounds.
    /// </summary>
    void onStreetLoaded()
    {
        showMerchantShip();
        showAirshipFood();
        showCampaignShip();
        showClanWarShip();
        showCitizen();
    }

    /// <summary>
    /// The citizen count is a fifth of the distance between the signs, floored and capped at 20: a
    /// distance of 60 gives 12, and 150 gives 20. With no citizens yet, all are queued. With
    /// enough, the existing ones get the new sign bounds. With too few, only the missing indices
    /// are queued.
    /// </summary>
    void showCitizen()
    {
        int _childCount = go_Citizen_Parent.childCount;
        int _totalCitizen = Mathf.Min(Mathf.FloorToInt((atkSign.position.x - defSign.position.x) * 20 / 100), 20);

        if (_childCount == 0)
        {
            int[] _layoutsCitizen = new int[_totalCitizen];
            float[] yStandardize = new float[_totalCitizen];
            getPosHuman(ref yStandardize, ref _layoutsCitizen, _totalCitizen);

            int _visibleX = 0;
            int _index = 0;
            for (_index = 0; _index < _totalCitizen; _index++)
            {
                // Random.Range with ints excludes the upper bound, so x runs from ceil(defSign x)
                // up to ceil(atkSign x) minus one.
                _visibleX = UnityEngine.Random.Range(Mathf.CeilToInt(defSign.position.x), Mathf.CeilToInt(atkSign.position.x));
                CitizenLoadingAsyncTask t = new CitizenLoadingAsyncTask(_index.ToString(), go_Citizen_Parent, _visibleX, yStandardize[_index], _layoutsCitizen[_index], defSign.position.x, atkSign.position.x);
                addScreenAsyncTask(t);
            }
        }
        else
        {
            if (_childCount >= _totalCitizen)
            {
                for (int i = 0; i < _childCount; i++)
                {
                    RunBackForward _runBackForward = go_Citizen_Parent.GetChild(i).GetComponent<RunBackForward>();
                    _runBackForward.xLeft = defSign.position.x;
                    _runBackForward.xRight = atkSign.position.x;
                }
            }
            else
            {
                int[] _layoutsCitizen = new int[_totalCitizen];
                float[] yStandardize = new float[_totalCitizen];
                getPosHuman(ref yStandardize, ref _layoutsCitizen, _totalCitizen);

                int _visibleX = 0;
                int _index = 0;
                // Starts at the current child count, so the task ids continue after the existing
                // citizens.
                for (_index = _childCount; _index < _totalCitizen; _index++)
                {
                    _visibleX = UnityEngine.Random.Range(Mathf.CeilToInt(defSign.position.x), Mathf.CeilToInt(atkSign.position.x));
                    CitizenLoadingAsyncTask t = new CitizenLoadingAsyncTask(_index.ToString(), go_Citizen_Parent, _visibleX, yStandardize[_index], _layoutsCitizen[_index], defSign.position.x, atkSign.position.x);
                    addScreenAsyncTask(t);
                }
            }
        }
    }

    /// <summary>
    /// Builds per-citizen heights and sort orders. Orders count down from maxCitizen to 1. Random
    /// heights between 1.1 below and 0.8 above yAnchor are sorted ascending, so index 0 has the
    /// lowest y and the highest order. Both ref arrays are replaced by new ones of length
    /// maxCitizen.
    /// </summary>
    void getPosHuman(ref float[] _yIndexes, ref int[] _sortLayer, int maxCitizen)
    {
        int _indexSort = maxCitizen;
        List<int> _lyrIndexList = new List<int>(maxCitizen);
        for (; _indexSort > 0; _indexSort--)
        {
            _lyrIndexList.Add(_indexSort);
        }

        float min_yStandardize = yAnchor - 1.1f;
        float max_yStandardize = yAnchor + 0.8f;

        _indexSort = maxCitizen;
        List<float> _yIndexList = new List<float>(maxCitizen);
        for (; _indexSort > 0; _indexSort--)
        {
            float _y = UnityEngine.Random.Range(min_yStandardize, max_yStandardize);
            _yIndexList.Add(_y);
        }
        _yIndexList.Sort();

        _yIndexes = _yIndexList.ToArray();
        _sortLayer = _lyrIndexList.ToArray();
    }
    #endregion

    #region effects
    /// <summary>
    /// Amounts above 20 are replaced by a random 10 to 19 pieces, since Random.Range with ints
    /// excludes its upper bound. An amount of 20 or less flies exactly that many pieces, and zero
    /// or a negative amount flies none. Gold below works the same way.
    /// </summary>
    public void showFlyableFood(int food, Vector3 fromPosition, Transform fromTransform, bool isUI)
    {
        int valueMax = 20;
        if (food > valueMax)
        {
            food = UnityEngine.Random.Range(10, valueMax);
        }

        for (int i = 0; i < food; i++)
        {
            FlyableFood f = FlyableFood.newInstance();
            f.setData(OverlayCanvasController.getIns().transform, fromPosition, fromTransform, FoodController.getIns().icon, isUI, 6.3f);
            f.fly();
        }
    }

    public void showFlyableGold(int gold, Vector3 fromPosition, Transform fromTransform, bool isUI)
    {
        int valueMax = 20;
        if (gold > valueMax)
        {
            gold = UnityEngine.Random.Range(10, valueMax);
        }

        for (int i = 0; i < gold; i++)
        {
            FlyableGold f = FlyableGold.newInstance();
            f.setData(OverlayCanvasController.getIns().transform, fromPosition, fromTransform, GoldController.getIns().icon, isUI, 6.3f);
            f.fly();
        }
    }

    /// <summary>
    /// Diamonds above 20 become a random 1 to 19. Each diamond also gets the diamond panel as its
    /// lastSiblingTransform.
    /// </summary>
    public void showFlyableDiamond(int diamond, Vector3 fromPosition, Transform fromTransform, bool isUI)
    {
        int valueMax = 20;
        if (diamond > valueMax)
        {
            diamond = UnityEngine.Random.Range(1, valueMax);
        }

        for (int i = 0; i < diamond; i++)
        {
            FlyableDiamond f = FlyableDiamond.newInstance();
            f.lastSiblingTransform = DiamondController.getIns().diamondPanel;
            f.setData(OverlayCanvasController.getIns().transform, fromPosition, fromTransform, DiamondController.getIns().icon, isUI, 6.3f);
            f.fly();
        }
    }

    /// <summary>
    /// Power stones, and XP below, are clamped to 20 instead of randomised.
    /// </summary>
    public void showFlyablePowerStone(int powerStone, Vector3 fromPosition, Transform fromTransform, bool isUI)
    {
        int valueMax = 20;
        if (powerStone > valueMax)
        {
            powerStone = valueMax;
        }

        for (int i = 0; i < powerStone; i++)
        {
            FlyablePowerStone f = FlyablePowerStone.newInstance();
            f.setData(OverlayCanvasController.getIns().transform, fromPosition, fromTransform, PowerStoneController.getIns().icon, isUI, 6.3f);
            f.fly();
        }
    }
    public void showFlyableXP(int xp, Vector3 fromPosition, Transform fromTransform, bool isUI)
    {
        int valueMax = 20;
        if (xp > valueMax)
        {
            xp = valueMax;
        }

        for (int i = 0; i < xp; i++)
        {
            FlyableXP f = FlyableXP.newInstance();
            f.setData(OverlayCanvasController.getIns().transform, fromPosition, fromTransform, LevelController.getIns().icon, isUI, 6.3f);
            f.fly();
        }
    }

    // The newer home code flies from a building's anchor: its screen point on the main camera.
    public void showFlyableGold(int gold, Transform fromTransform)
    {
        showFlyableGold(gold, MainCamera.getIns().myCam.WorldToScreenPoint(fromTransform.position), fromTransform, false);
    }

    /// <summary>
    /// Same main-camera projection as the gold overload above.
    /// </summary>
    public void showFlyableFood(int food, Transform fromTransform, bool isUI)
    {
        showFlyableFood(food, MainCamera.getIns().myCam.WorldToScreenPoint(fromTransform.position), fromTransform, isUI);
    }

    public void showFlyableXP(int xp, Transform fromTransform, bool isUI)
    {
        showFlyableXP(xp, MainCamera.getIns().myCam.WorldToScreenPoint(fromTransform.position), fromTransform, isUI);
    }

    #endregion

    #region raided 
    /// <summary>
    /// Only a true flag shows the raid; false leaves the state untouched.
    /// </summary>
    public void handleUserRaided(bool value)
    {
        if (value)
        {
            isShowUserRaided = true;
            showRaidHQ();
        }

    }

    /// <summary>
    /// Spawns the raid prefab at the world origin and destroys it after 8 seconds. It then shows
    /// the raided notice and sends a has_fire user variable with a null value, when a connection
    /// was set.
    /// </summary>
    void showRaidHQ()
    {
        GameObject _raid = Instantiate(prefab_RaidHQ);
        _raid.transform.position = Vector3.zero;
        Destroy(_raid, 8f);

        new RaidedNotificationAdapter().show();

        UserVariable userVariable = new SFSUserVariable("has_fire", null);
        List<UserVariable> userVariableList = new List<UserVariable>(1) { userVariable };
        SetUserVariablesRequest request = new SetUserVariablesRequest(userVariableList);
        if (sfs != null)
        {
            sfs.Send(request);
        }
    }

    #endregion

    #region Weather

    /// <summary>
    /// Loads the mountain and forest prefabs for the current weather from Resources, by the
    /// weather's enum name. For example, the forest path is Prefabs/HomeSceneWeather/Forest/
    /// followed by that name. It takes the sky renderer from the forest, adds a condition overlay
    /// and tints the sky.
    /// </summary>
    void setWeather()
    {
        WeatherController.Weather type = WeatherController.getWeather();

        string mainPath = "Prefabs/HomeSceneWeather/";
        spawnWeather(mainPath + "Mountain/" + type.ToString(), mountainTranform);
        GameObject forest = spawnWeather(mainPath + "Forest/" + type.ToString(), forestTranform);
        imgBGSky = forest.transform.Find("Sky").GetComponent<SpriteRenderer>();
        WeatherController.Condition condition = setCondition(type);
        setTimeInDay(condition);
    }

    /// <summary>
    /// Condition.None spawns no overlay. The condition is returned either way for the sky tint.
    /// </summary>
    Condition setCondition(WeatherController.Weather weather)
    {
        WeatherController.Condition condition = WeatherController.getCondition(weather);

        if (condition != Condition.None)
        {
            string mainPath = "Prefabs/HomeSceneWeather/";
            spawnWeather(mainPath + "Condition/" + condition.ToString(), conditionTranform);
        }
        return condition;
    }

    /// <summary>
    /// Rain always uses colour 4; otherwise the time of day picks the colour.
    /// </summary>
    void setTimeInDay(WeatherController.Condition condition)
    {
        if (condition == Condition.Rain)
        {
            imgBGSky.color = colorState[4];
        }
        else
        {
            WeatherController.TimeInDay time = WeatherController.getDateTime();
            imgBGSky.color = colorState[(int)time];
        }
    }

    /// <summary>
    /// Resources.Load returns null when no prefab exists at the path, and Instantiate then throws.
    /// </summary>
    GameObject spawnWeather(string path, Transform parent)
    {
        GameObject buildingGo = Resources.Load<GameObject>(path);
        GameObject go = Instantiate(buildingGo);
        new SetParentJob(go.transform, parent, true, false).exe();
        return go;
    }
    #endregion weather

    /// <summary>
    /// Queues the food airship at most once per scene. Its task id is the key addScreenAsyncTask
    /// deduplicates on.
    /// </summary>
    public void showAirshipFood()
    {
        if (airshipFood == null && airshipFoodLoadingAsyncTask == null)
        {
            airshipFoodLoadingAsyncTask = new AirshipFoodLoadingAsyncTask("42", airshipAnchorTransform);
            addScreenAsyncTask(airshipFoodLoadingAsyncTask);
        }
    }

    /// <summary>
    /// Places the shop anchor 8 units left of the castle, keeping its y and setting z to 0. The
    /// merchant is queued with that castle-relative position.
    /// </summary>
    public void showMerchantShip()
    {
        if (mysticalMerchant == null && mysticalMerchantLoadingAsyncTask == null)
        {
            Vector3 _castlePos = castle.position;
            _castlePos[0] = _castlePos[0] - 8f;
            shopAnchorTransform.position = new Vector3(_castlePos.x, shopAnchorTransform.position.y, 0);

            mysticalMerchantLoadingAsyncTask = new MysticalMerchantLoadingAsyncTask("22", shopAnchorTransform, _castlePos);
            addScreenAsyncTask(mysticalMerchantLoadingAsyncTask);
        }
    }

    /// <summary>
    /// Same once-only guard as the other ships, with the campaign anchor.
    /// </summary>
    public void showCampaignShip()
    {
        if (campaignShip == null && campaignshipLoadingAsyncTask == null)
        {
            campaignshipLoadingAsyncTask = new CampaignshipLoadingAsyncTask("44", campaignshipAnchorTransform);
            addScreenAsyncTask(campaignshipLoadingAsyncTask);
        }
    }

    /// <summary>
    /// Same once-only guard, with the clan war anchor.
    /// </summary>
    public void showClanWarShip()
    {
        if (clanwarShip == null && clanwarshipLoadingAsyncTask == null)
        {
            clanwarshipLoadingAsyncTask = new ClanWarShipLoadingAsyncTask("45", clanwarShipAnchorTransform);
            addScreenAsyncTask(clanwarshipLoadingAsyncTask);
        }
    }
}
