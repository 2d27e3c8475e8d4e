/*
 * Places the home-scene model for one fixed building id, looked up in the connection's
 * userBuildings, and swaps it when server messages report a change. reloadData resolves a prefab
 * path from the building's id and level and loads it synchronously in one case, asynchronously
 * otherwise. Update polls the pending request and hands the asset to onPrefabLoaded, which
 * replaces any previous instance, seats it on its land anchor and attaches the component chosen in
 * addHandleComponent. All three message handlers share one filter: reload for a matching id, or
 * for any id while nothing is shown or loading.
 */
using System.Collections.Generic;
using UnityEngine;

[DisallowMultipleComponent]
public class NormalBuildingPlaceHolder : BuildingHomeScenePlaceHolderBehaviour
{
    [SerializeField]
    BuildingId defineBuildingId;
	
	[SerializeField]
    private HomeSceneTutorialController homeSceneTutorialController;

    [SerializeField]
    Building building;

    private Dictionary<int, SFSBuilding> buildingDatas
    {
        get
        {
            return SmartFoxConnection.getIns().userBuildings;
        }
    }

    /// <summary>
    /// Returns null when the user has no entry for defineBuildingId, and the members below treat
    /// that as no building to show.
    /// </summary>
    private SFSBuilding sfsBuilding
    {
        get
        {
            if (buildingDatas.ContainsKey((int)defineBuildingId)) {
                return buildingDatas[(int)defineBuildingId];
            }
            
            return null;
        }
    }

    /// <summary>
    /// Reports zero width while the user has no data for this building, and the defined half width
    /// otherwise.
    /// </summary>
    public override float buildingHalfWith 
    {
        get 
        {
            return sfsBuilding == null ? 0 : defineBuildingHaftWidth;
        }
    }

    public SmartFoxConnection smartFoxConnection
    {
        get
        {
            return SmartFoxConnection.getIns();
        }
    }

    /// <summary>
    /// prefabPath is kept in a field so the load-error log can name the path that failed.
    /// </summary>
    string prefabPath;
    private UnityEngine.ResourceRequest resourceRequest;
    /// <summary>
    /// Handlers subscribe only while connected, and the first load runs only if data for this
    /// building already exists; otherwise a later message starts it.
    /// </summary>
    protected override void Start()
    {
        if (SmartFoxConnection.isConnected) {
            smartFoxConnection.sfsBuildingInstantHandler.AddListener(handleBuildingInstantMessage);
            smartFoxConnection.sfsBuildingFinishHandler.AddListener(handleBuildingFinishMessage);
            smartFoxConnection.sfsBuildingBoostHandler.AddListener(handleBuildingBoostMessage);
        }
        
        if (sfsBuilding != null) {
            reloadData();
        }else {
        }
    }

    protected override void OnDestroy() {
        if (SmartFoxConnection.isConnected) {
            smartFoxConnection.sfsBuildingInstantHandler.RemoveListener(handleBuildingInstantMessage);
            smartFoxConnection.sfsBuildingFinishHandler.RemoveListener(handleBuildingFinishMessage);
            smartFoxConnection.sfsBuildingBoostHandler.RemoveListener(handleBuildingBoostMessage);
        }
    }

    public void reloadData()
    {
        if (sfsBuilding != null) {
            // The path comes from homeBuildingMap keyed by building id and is resolved with id and
            // level, so a level change yields a different prefab.
            prefabPath = ResourceManager.Prefabs.Building.homeBuildingMap[sfsBuilding.buildingId].resolve(sfsBuilding.buildingId, sfsBuilding.buildingLevel);
            //load from resouces
            if(sfsBuilding.buildingId == 601 && sfsBuilding.buildingLevel == 0)
            {
                // Building 601 at level 0 loads synchronously, so its model exists by the end of
                // this call instead of on a later frame.
                GameObject prefab = Resources.Load<GameObject>(prefabPath);
                onPrefabLoaded(prefab);
            }
            else
            {
                // A new request replaces any pending one, and Update polls only the latest.
                resourceRequest = Resources.LoadAsync(prefabPath);
            }
        }  
    }

    // Update is called once per frame
    protected override void Update()
    {
        // Polled every frame; the request is cleared after delivery so each asset is applied once.
        if (resourceRequest != null && resourceRequest.isDone) {
            onPrefabLoaded(resourceRequest.asset as GameObject);
            resourceRequest = null;
        }
    }

    void clearBuildingGO() 
    {
        if (building != null) {
            GameObject.Destroy(building.gameObject);
            building = null;
        }
    }

    void onPrefabLoaded(GameObject prefab)
    {
        if (prefab != null) {
            // A model already on screen means this load is a replacement, so the loading animation
            // plays after the swap; the first load skips it.
            bool couldAnimate = building != null;
            clearBuildingGO();
            var go = GameObject.Instantiate<GameObject>(prefab);
            // Scale is set before parenting, and SetParent with worldPositionStays false keeps
            // this local scale under myTransform.
            go.transform.localScale = buildingScale;

            go.transform.SetParent(myTransform, false);

            go.AddComponent<HomeScenePanCam>();
            
            building = go.GetComponent<Building>();
            // Moves the model down by its land anchor's local height so the anchor sits at the
            // placeholder origin; for example, anchor y 0.4 gives local position (0, -0.4, 0).
            go.transform.localPosition = Vector3.zero - (new Vector3(0, building.LandAnchor.localPosition.y, 0));

            building.playAnimPunch();

            addHandleComponent(go);

            if (couldAnimate) {
                building.playLoadingAnim();
            }   
        }else {
            // A failed load leaves the previous model in place, because clearBuildingGO is only
            // reached on success.
            UnityEngine.Debug.LogErrorFormat("Load building prefab error for {0}", prefabPath);
        }
    }

    void addHandleComponent(GameObject go)
    {
        // The building type is derived from the fixed id and checked first; the last four branches
        // match specific ids only when no type matched.
        var buildingType = (BuildingType)GameUtils.getBuildingType((int)defineBuildingId);

        if (buildingType == BuildingType.HQ) {
            CatleHomeBehaviour castleHomeBehaviour = go.AddComponent<CatleHomeBehaviour>();
            castleHomeBehaviour.setBuildingId((int)defineBuildingId);

        }else if (buildingType == BuildingType.OBSERVATORY) {
            ObservatoryHomeBehaviour homeBehaviour = go.AddComponent<ObservatoryHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (buildingType == BuildingType.FORGE) {
            ForgeHomeBehaviour homeBehaviour = go.AddComponent<ForgeHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (buildingType == BuildingType.ACADEMY) {
            AcademyHomeBehaviour homeBehaviour = go.AddComponent<AcademyHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (buildingType == BuildingType.GUNSHIP) {
            GunshipHomeBehaviour homeBehaviour = go.AddComponent<GunshipHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (buildingType == BuildingType.WARSHIP) {
            WarshipHomeBehaviour homeBehaviour = go.AddComponent<WarshipHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
			
			// Only the id-601 warship is handed to the tutorial controller, and only when one is
			// assigned.
			if(sfsBuilding.buildingId == 601 && homeSceneTutorialController != null)
			{
				homeSceneTutorialController.infantryWarshipHomeBehaviour = homeBehaviour;
			}
        }else if (buildingType == BuildingType.MARKET_STALL) {
            MarketStallHomeBehaviour homeBehaviour = go.AddComponent<MarketStallHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (buildingType == BuildingType.WHEAT_FIELD) {
            WheatfieldHomeBehaviour homeBehaviour = go.AddComponent<WheatfieldHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (buildingType == BuildingType.GOLD_STORAGE) {
            GoldStorageHomeBehaviour homeBehaviour = go.AddComponent<GoldStorageHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (buildingType == BuildingType.FOOD_STORAGE) {
            FoodStorageHomeBehaviour homeBehaviour = go.AddComponent<FoodStorageHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (defineBuildingId == BuildingId.DEFCAMP1) {
            BarrackReaperHomeBehaviour homeBehaviour = go.AddComponent<BarrackReaperHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (defineBuildingId == BuildingId.DEFCAMP2) {
            BarrackSupporterHomeBehaviour homeBehaviour = go.AddComponent<BarrackSupporterHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (defineBuildingId == BuildingId.COLOSSUS) {
            StatueHomeBehaviour homeBehaviour = go.AddComponent<StatueHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }else if (defineBuildingId == BuildingId.DEF_COLOSSUS) {
            DefStatueHomeBehaviour homeBehaviour = go.AddComponent<DefStatueHomeBehaviour>();
            homeBehaviour.setBuildingId((int)defineBuildingId);
        }
    }

    void handleBuildingInstantMessage(BuildingMessage.Instant.OutputMessage outputMessage)
    {
        // A message for this id reloads it. Messages for other ids also reload while nothing is
        // shown or loading, which picks up a building that was missing at Start.
        if (outputMessage.updatedSFSBuilding.buildingId == (int)defineBuildingId) {
            reloadData();
        }
        else if (building == null && resourceRequest == null) {
            reloadData();
        }
    }
    void handleBuildingFinishMessage(BuildingMessage.Finish.OutputMessage outputMessage)
    {
        if (outputMessage.updatedSFSBuilding.buildingId == (int)defineBuildingId) {
            reloadData();
        }
        else if (building == null && resourceRequest == null) {
            reloadData();
        }
    }
    void handleBuildingBoostMessage(BuildingMessage.Boost.OutputMessage outputMessage)
    {
        if (outputMessage.updatedSFSBuilding.buildingId == (int)defineBuildingId) {
            reloadData();
        }
        else if (building == null && resourceRequest == null) {
            reloadData();
        }
    }
}
