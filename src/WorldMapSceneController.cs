/*
 * Runs the world map scene: lands and cloud regions register through addLand and addRegion, taps
 * on them open the matching floating button or dialog, and server messages keep them up to date.
 * Awake stores this object as the shared instance and, when connected, subscribes to SmartFox
 * extension responses and user-variable changes, which OnDestroy removes again; without a
 * connection it returns to the splash scene. The "cloudbuy" and "battleScout" responses write into
 * RuntimeCenterData.lands and then either unlock a region or enter a battle. Only one land or
 * region is selected at a time, because each show helper first clears the selection.
 */
using UnityEngine;
using Sfs2X;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;
using Sfs2X.Core;
using System.Collections.Generic;
using UnityEngine.UI;

public class WorldMapSceneController : MonoBehaviour
{
    public GameObject go_ReinforceAll, go_ReinforceBoost, go_Home;
    //floating buttons
    [Header("Floating Buttons")]
    public RaidButton btnRaid, btnRaid2;
    public ChangeEnemyButton btnChangeEnemy;
    public MyLandButton btnMyLand;
    public RaidUnlockButton
        btnRaidUnlock;
    public InfoButton btnInfo;
    public ExploreButton btnExplore;

    //selected gameobject
    [Header("Selected GameObject")]
    public LandV2 selectedLand;
    public EnvironmentLand selectedRegion;
    private SmartFox sfs;
    /// <summary>
    /// Set in Awake, so the most recently awakened controller is the one the static property
    /// returns.
    /// </summary>
    private static WorldMapSceneController _instance;

    public static WorldMapSceneController instance
    {
        get { return _instance; }
    }

    [SerializeField]
    List<LandV2> listLand = new List<LandV2>();

    [SerializeField]
    List<EnvironmentLand> listRegion = new List<EnvironmentLand>();

    /// <summary>
    /// Region ids that layoutRegion treats as already unlocked, refreshed by updateUnlockRegion.
    /// </summary>
    List<int> listUnlockRegions = new List<int>();
    /// <summary>
    /// Read from the "bl" field of the building entry keyed "71"; regions whose rada is at most
    /// this value can be bought.
    /// </summary>
    public int  lvRadar; // 0 - 1 - 2 - 3 - 4 - 5 - 6

    /// <summary>
    /// Returns before subscribing when not connected, which leaves sfs null; OnDestroy checks for
    /// that.
    /// </summary>
    void Awake()
    {
        _instance = this;
        if (!SmartFoxConnection.isConnected)
        {
            ScreenManager.ShowSplashScene();
            return;
        }
        sfs = SmartFoxConnection.getConnection();
        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        sfs.AddEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariablesUpdate);
        updateUnlockRegion();
    }
    /// <summary>
    /// Refreshes the radar level and the unlocked region ids; layoutRegions calls this first so the
    /// layout uses current values.
    /// </summary>
    void updateUnlockRegion()
    {
        var data = RuntimeCenterData.myBuildingData.GetSFSObject(71.ToString());
        lvRadar = data.GetInt("bl");
        listUnlockRegions = LandManager.getUnlockRegions();
    }

    void Start()
    {
        MainCamera.getIns().myCam.orthographicSize = 2.5f;
        FacebookEventController.instance.showFacebookEventDialog();
    }

    void OnEnable()
    {
        SoundEffectController.playBackgroundMusic(SoundType.city_loop);
        unSelectedGameObject();
        NewUserFunnelTracking.instance.trackingWorldMap();
    }

    /// <summary>
    /// Only the "WorldMapScene" name starts the reinforce tutorial step, with go_ReinforceAll as
    /// its target.
    /// </summary>
    public void onSceneChanged(string sceneName)
    {
        if (sceneName.Equals("WorldMapScene"))
        {
            TutorialFlowController.Instance.reinforceWorldMapStep1(go_ReinforceAll);
        }
    }

    /// <summary>
    /// Ticks every registered land once per frame, in registration order.
    /// </summary>
    void Update()
    {
        for (int i = 0; i < listLand.Count; i++)
        {
            listLand[i].updateMe();
        }
    }

    void OnDestroy()
    {
        if (sfs == null) return;
        sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        sfs.RemoveEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariablesUpdate);
    }

    /// <summary>
    /// Moves the camera to the land's position after converting it with the camera's
    /// InverseTransformDirection, then plays a firework parented to the land that is destroyed
    /// after 3 seconds.
    /// </summary>
    public void showEffWonLandId(LandV2 land)
    {
        Vector3 v3 = MainCamera.getIns().myTransform.InverseTransformDirection(land.myTransform.position);
        MainCamera.getIns().myTransform.position = v3;
        GameObject eff = ResourceManager.createGameObject("Prefabs/WorldMap/Effect/FireWork", land.myTransform);
        eff.transform.position = land.myTransform.position;
        Destroy(eff, 3f);
    }

    /// <summary>
    /// Shows a conversation once per land for the land type its black fortress unlocks; a type of
    /// zero or less, or Camp, shows nothing, and types not in the switch pass
    /// ConversationType.None.
    /// </summary>
    public void showGuide(int landID)
    {
        int tutorial4Land = LandManager.getLandTypeUnlockedFromBlackFortress(landID); 

        if (tutorial4Land > 0 && tutorial4Land != LandType.Camp)
        {
            ConversationType tutorialType = ConversationType.None;
            switch (tutorial4Land)
            {
                case LandType.BlackPortal:
                    tutorialType = ConversationType.Lyrics_Land_DarkPortal;
                    break;

                case LandType.Ruins:
                    tutorialType = ConversationType.Lyrics_Land_Ruins;
                    break;

                case LandType.ExpeditionPortal:
                    tutorialType = ConversationType.Lyrics_Land_ExpeditionPortal;
                    break;

                case LandType.Invasion:
                    tutorialType = ConversationType.Lyrics_Land_Invasion;
                    break;
                  
                default:
                    break;
            }
            if (!PreferenceManager.getTutorial4Land().Contains(landID.ToString()))
            {
                // Returning here saves nothing, so the guide can still appear on a later call once
                // the cloud cover is gone.
                if (CloudCoverController.getIns().isShow)
                {
                    return;
                }
                // Saved before the conversation opens, so the same land does not show it again.
                PreferenceManager.saveTutorial4Land(landID, tutorial4Land);
                GameObject conve = SayingByEventController.conversation(tutorialType);
                conve.SetActive(true);
            }
        }
    }

    /// <summary>
    /// A missing "params" object becomes an empty one so the handlers never receive null; commands
    /// other than the two below are ignored.
    /// </summary>
    void OnExtensionResponse(BaseEvent evt)
    {
        string cmd = (string)evt.Params["cmd"];
        Room room = (Room)evt.Params["room"];
        ISFSObject data = (ISFSObject)evt.Params["params"];
        if (data == null)
            data = SFSObject.NewInstance();

        if ("cloudbuy".Equals(cmd))
        {
            HandleCloudBuy(data);
        }
        else if ("battleScout".Equals(cmd))
        {
            HandleBattleDataGet(data);
        }
    }

    /// <summary>
    /// Acts only while the world map is the current scene, reloading the land whose id matches.
    /// </summary>
    public void reloadLand(int landID)
    {
        if (ScreenManager.currentSceneName.Equals("WorldMapScene"))
        {
            LandV2 l = getLandById(landID);
            l.reload();
        }
    }

    /// <summary>
    /// Caches the land's new data under its id string, then hands the id and the whole message to
    /// every land's changeEnemy.
    /// </summary>
    public void HandleChangeWorldMapLand(ISFSObject o)
    {
        int land_id = o.GetInt(GameDefine.Land.L_ID_INT);
        ISFSObject data = o.GetSFSObject(land_id.ToString());
        RuntimeCenterData.lands.PutSFSObject(land_id.ToString(), data);
        for (int i = 0; i < listLand.Count; i++)
        {
            listLand[i].changeEnemy(land_id, o);
        }
    }

    /// <summary>
    /// Handles a scout reply. If the enemy is online, a notice is shown, the cloud cover is hidden
    /// and every land still sending a scout goes back to Normal. Otherwise lands of type 3 or 8
    /// stop here, and the rest get the player's troops added before the battle starts.
    /// </summary>
    void HandleBattleDataGet(ISFSObject o)
    {
        bool isOnline = o.GetBool("online");
        if (isOnline)
        {
            new EnemyIsOnlineNotifycationAdapter().show();
            CloudCoverController.getIns().hide();
            for (int i = 0; i < listLand.Count; i++)
            {
                if (listLand[i].landState.Equals(LandState.SendingScout))
                    listLand[i].landState = LandState.Normal;
            }
        }
        else
        {

            int land_id = o.GetInt(GameDefine.Land.L_ID_INT);
            LandV2 l = getLandById(land_id);
            if (l.type == 3 || l.type == 8)
            {
                return;
            }
            RuntimeCenterData.addMyTroops2BattleData(o);
            moveToBattle(o);

        }

    }

    /// <summary>
    /// Sets "changeQtiUnit" to false, marks the land InBattle, attaches an environment and resolves
    /// a battle adapter before switching scene. An unknown land id only logs an error.
    /// </summary>
    public void moveToBattle(ISFSObject battleData)
    {
        battleData.PutBool("changeQtiUnit", false);
        int land_id = battleData.GetInt(GameDefine.Land.L_ID_INT);
        LandV2 l = getLandById(land_id);
        if (l != null)
        {
            l.setState(LandState.InBattle);

            var listEnv = l.env.envLand;
            // Random.Range with ints excludes the upper bound, so for three entries the index is
            // 0, 1 or 2.
            int index = Random.Range(0, listEnv.Count);
            ISFSObject environment = RuntimeCenterData.createBattleEnvironment(listEnv[index].place, listEnv[index].condition);
            battleData.PutSFSObject("environment", environment);

            RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(battleData);
            ScreenManager.ShowBatleScene();
        }
        else
        {
            Debug.LogErrorFormat("khong tim thay land id {0}", land_id);

        }
    }

    /// <summary>
    /// Every land in the reply overwrites its cached entry by key before buyRegion unlocks the
    /// region given by the cloud id.
    /// </summary>
    void HandleCloudBuy(ISFSObject o)
    {
        ISFSObject land = o.GetSFSObject(GameDefine.Land.L_SFSARRAY);
        var allKey = land.GetKeys();

        foreach (var key in allKey)
        {
            RuntimeCenterData.lands.PutSFSObject(key, land.GetSFSObject(key));
        }

        int cloudID = o.GetInt(GameDefine.Land.L_CLOUD_ID_INT);
        buyRegion(cloudID);
    }

    /// <summary>
    /// Reacts only to the player's own variables: "g" re-prices buyable clouds and "boost"
    /// refreshes black fortress rewards, and both can run in one event.
    /// </summary>
    void OnUserVariablesUpdate(BaseEvent e)
    {
        User u = e.Params["user"] as User;
        if (u.IsItMe)
        {
            List<string> vars = e.Params["changedVars"] as List<string>;
            string name = string.Empty;
            for (int i = 0; i < vars.Count; i++)
            {
                name = vars[i] as string;
                if (name.Equals("g"))
                {
                    updateCloudPrice();
                }
                else if (name.Equals("boost"))
				{
					updateBlackFortressReward();
				}
            }
        }
    }

	/// <summary>
	/// Refreshes the reward of every BlackFortress land, logging each id as an error on the way.
	/// </summary>
	private void updateBlackFortressReward()
	{
		for (int i = 0; i < listLand.Count; i++)
		{
			if (listLand[i].type == LandType.BlackFortress)
			{
				Debug.LogError(listLand[i].id);
				listLand[i].updateReward4BlackFortress();
			}
		}

	}

    /// <summary>
    /// Only regions in the canBuy state are re-priced, using their indexLand.
    /// </summary>
    void updateCloudPrice()
    {
        for (int i = 0; i < listRegion.Count; i++)
        {
            if (listRegion[i].regionType == RegionType.canBuy)
            {
                int price = LandManager.getUnlockCloudPriceByIndex(listRegion[i].indexLand);
                listRegion[i].setPrice(price);
            }
        }
    }

    /// <summary>
    /// Chooses by object name: "Notification" replays the stored replay JSON in the battle scene,
    /// and "MapButton" returns to the home scene.
    /// </summary>
    public void clickOn(GameObject go)
    {
        if (go.name.Equals("Notification"))
        {
            string json = PreferenceManager.getReplay();
            ISFSObject o = SFSObject.NewFromJsonData(json);
            o.PutBool("changeQtiUnit", false);
            RuntimeCenterData.currentBattleAdpater = new ReplayBattleAdapter(o);
            ScreenManager.ShowBatleScene();
        }
        else if (go.name.Equals("MapButton"))
        {
            ScreenManager.ShowHomeScene();
        }
    }

    /// <summary>
    /// Plays the button sound and clears the selection first. A land named "Home" gets the raid
    /// button even without data, a land with no data is ignored, and any type not matched below
    /// stays unselected.
    /// </summary>
    public void clickOn(LandV2 l)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        unSelectedGameObject();

        if (l.name.Equals("Home"))
        {
            showBtnRaid(l);
            return;
        }
        if (l.landData == null)
        {
            return;
        }

        if (l.type == LandType.Normal)  //normal upgradeable
        {

            showBtnRaid(l);
        }
        else if (l.type == LandType.Competition)            //normal non upgrade
        {
            showBtnRaidNChange(l);
        }
        else if (l.type == LandType.Resources)                    //minning
        {
            showInfoBallooon(l);
        }
        else if (l.type == LandType.Camp)             //camp
        {
            ShowDialogController.showTrainingCampDialog(l);
        }
        else if (l.type == LandType.Ruins)
        {
            ShowDialogController.showRuinsDialog(l);
        }
        else if (l.type == LandType.Invasion)
        {
            ShowDialogController.showInvasionDialog(l);
        }
        else if (l.type == LandType.ExpeditionPortal)
        {
            ShowDialogController.showExpeditionDialog(l);
        }
        else if (l.type == LandType.Pyramid)
        {
            ShowDialogController.showPyramidDialog(l);
        }
        else if (l.type == LandType.BlackPortal)
        {
            ShowDialogController.showBlackPortalDialog(l);
        }
        else if (l.type == LandType.BlackFortress)             //high level
        {
            // A fortress whose config has an unlock item or an unlock land gets the unlock-raid
            // button instead of the plain raid button.
            if (hasUnlockSomethingInBlackFortress(l))
                showBtnRaidUnlock(l);
            else
                showBtnRaid(l);
        }
    }

    /// <summary>
    /// Looks up the fortress config by the land id as a string and returns true if either unlock
    /// key is present.
    /// </summary>
    bool hasUnlockSomethingInBlackFortress(LandV2 l)
    {
        int landId = l.landData.GetInt(GameDefine.Land.L_ID_INT);

        ISFSObject data = RuntimeCenterData.BLACKFORTRESS.GetSFSObject("" + landId);
        if (hasUnlockItemInBlackFortress(data) || hasUnlockLandInBlackFortress(data))
        {
            return true;
        }
        return false;
    }

    bool hasUnlockItemInBlackFortress(ISFSObject data)
    {
        if (data.ContainsKey("unlock_item_type"))
        {
            return true;
        }
        return false;
    }

    bool hasUnlockLandInBlackFortress(ISFSObject data)
    {
        if (data.ContainsKey("unlock_land_type"))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Linear search that returns the first region with the id, or null.
    /// </summary>
    public EnvironmentLand getRegionById(int regionId)
    {
        for (int i = 0; i < listRegion.Count; i++)
        {
            if (listRegion[i].id == regionId)
            {
                return listRegion[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Linear search that returns the first land with the id, or null.
    /// </summary>
    public LandV2 getLandById(int landId)
    {
        for (int i = 0; i < listLand.Count; i++)
        {
            if (listLand[i].id == landId)
            {
                return listLand[i];
            }
        }
        return null;
    }

    /// <summary>
    /// True as soon as any land is in battle or waiting on a scout.
    /// </summary>
    public bool checkLandIsScoutOrInBattle()
    {
        for (int i = 0; i < listLand.Count; i++)
        {
            if (listLand[i].landState == LandState.InBattle || listLand[i].landState == LandState.SendingScout)
            {
                return true;
            }
        }

        return false;

    }

    /// <summary>
    /// Hides the explore button, then unlocks every region with the id, not just the first.
    /// </summary>
    public void buyRegion(int regionId)
    {
        btnExplore.show(false);
        for (int i = 0; i < listRegion.Count; i++)
        {
            if (listRegion[i].id == regionId)
            {
                listRegion[i].buyRegion();
            }
        }
    }

    /// <summary>
    /// Passes the unlocked region's id to every land, and each land decides whether it is affected.
    /// </summary>
    public void onUnlockRegion(EnvironmentLand region)
    {
        for (int i = 0; i < listLand.Count; i++)
        {
            listLand[i].unlock(region.id);
        }
    }

    /// <summary>
    /// Deselects the current land and region and hides six floating buttons; btnMyLand is not
    /// touched here.
    /// </summary>
    public void unSelectedGameObject()
    {
        if (selectedRegion != null) selectedRegion.setSelected(false);
        if (selectedLand != null) selectedLand.setSelected(false);

        btnRaid.show(false);
        btnRaidUnlock.show(false);
        btnExplore.show(false);
        btnInfo.show(false);
        btnRaid2.show(false);
        btnChangeEnemy.show(false);
        selectedLand = null;
        selectedRegion = null;
    }

    void selectLand(LandV2 land)
    {
        selectedLand = land;
        land.setSelected(true);
    }

    void selectRegion(EnvironmentLand region)
    {
        selectedRegion = region;
        region.setSelected(true);
    }

    void showInfoBallooon(LandV2 land)
    {
        unSelectedGameObject();
        selectLand(land);
        btnInfo.setData(land);
        btnInfo.show(true);
    }

    /// <summary>
    /// When changing the enemy is allowed, both the change button and the second raid button
    /// appear; otherwise it falls back to showBtnRaid, which clears and selects again.
    /// </summary>
    void showBtnRaidNChange(LandV2 land)
    {
        unSelectedGameObject();
        selectLand(land);
        if (ChangeEnemyController.instance.canChangeEnemy(land.level, land.landData))
        {
            btnChangeEnemy.setData(land);
            btnChangeEnemy.show(true);

            btnRaid2.setData(land);
            btnRaid2.show(true);
        }
        else
        {
            showBtnRaid(land);
        }
    }

    /// <summary>
    /// Also hides btnMyLand, which unSelectedGameObject leaves alone.
    /// </summary>
    void showBtnRaid(LandV2 land)
    {
        unSelectedGameObject();
        selectLand(land);
        btnRaid.setData(land);
        btnRaid.show(true);
        btnMyLand.showButton(false);

    }

    void showBtnRaidUnlock(LandV2 land)
    {
        unSelectedGameObject();
        selectLand(land);
        btnRaidUnlock.setData(land);
        btnRaidUnlock.show(true);
    }

    /// <summary>
    /// The tutorial hook receives the region and the explore button before the button is filled and
    /// shown.
    /// </summary>
    public void showBtnExplore(EnvironmentLand land)
    {
        unSelectedGameObject();
        selectRegion(land);
        TutorialFlowController.Instance.forceOpenCloud12Step2(land, btnExplore.gameObject);
        btnExplore.setData(land);
        btnExplore.show(true);
    }

    /// <summary>
    /// Marks the region as sending before the request; the server's "cloudbuy" reply finishes the
    /// purchase through HandleCloudBuy.
    /// </summary>
    public void clientBuyRegion(EnvironmentLand region)
    {
        region.setRegionType(RegionType.sending2BuyRegion);
        GlobalService.buyCloud(region.id);
    }

    /// <summary>
    /// Stores the reward in the land's cached data when there is one, then rebuilds the land and
    /// sets it back to Normal.
    /// </summary>
    public void clientEndBattle(int landid, ISFSObject reward)
    {
        LandV2 l = getLandById(landid);
        ISFSObject land = RuntimeCenterData.lands.GetSFSObject("" + landid);
        if (land != null)
        {
            land.PutSFSObject("reward", reward);
        }
        l.initData();
        l.setState(LandState.Normal);
    }

    public void addLand(LandV2 land)
    {
        listLand.Add(land);
    }

    public void addRegion(EnvironmentLand region)
    {
        listRegion.Add(region);
    }

    /// <summary>
    /// Checks in order: unlocked ids first, then buyable, then next radar level. With lvRadar 2,
    /// rada 1 or 2 becomes canBuy with a price, rada 3 shows info for level 3, and rada 4 or more
    /// is left unchanged.
    /// </summary>
    public void layoutRegion(EnvironmentLand region)
    {
        if (listUnlockRegions.Contains(region.id))
        {
            region.setRegionType(RegionType.unlocked);
        }
        else if (region.rada <= lvRadar)
        {
            int price = LandManager.getUnlockCloudPriceByIndex(region.indexLand);
            region.setPrice(price);
            region.setRegionType(RegionType.canBuy);
        }
        else if (region.rada == (lvRadar + 1))
        {
            region.showInfo(lvRadar + 1);
            region.setRegionType(RegionType.nextRada);
        }
    }

    /// <summary>
    /// Refreshes the radar level and unlocked ids, then lays out every registered region.
    /// </summary>
    public void layoutRegions()
    {
        updateUnlockRegion();

        for (int i = 0; i < listRegion.Count; i++)
        {
            layoutRegion(listRegion[i]);
        }
    }
}
