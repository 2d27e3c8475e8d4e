/*
 * Places the home-scene model for the gate or tower the user currently uses. The type is mapped
 * through the use map to a building id, and that id is looked up in userBuildings. Start, only
 * when connected, subscribes to change, instant, finish and boost messages and begins a first
 * load. Update polls the async request, and onPrefabLoaded swaps in the new model on its land
 * anchor and attaches a gate or tower behaviour with the actual building id. Handlers reload when
 * the message's building has this type, or while nothing is shown or loading.
 */
using System.Collections.Generic;
using UnityEngine;

[DisallowMultipleComponent]
public class UnitBuildingPlaceHolder : BuildingHomeScenePlaceHolderBehaviour {

    [Header("Gate or tower")]
    [SerializeField]
    BuildingType defineBuildingType;

    [SerializeField]
    Building building;

    private SFSUse sfsUse
    {
        get
        {
            return smartFoxConnection.userUse;
        }
    }

    private Dictionary<int, SFSBuilding> buildingDatas
    {
        get
        {
            return SmartFoxConnection.getIns().userBuildings;
        }
    }

    /// <summary>
    /// Two lookups are needed. The type's entry in defBuildingUseMap gives the used building id,
    /// which must also exist in userBuildings; a miss at either step returns null.
    /// </summary>
    private SFSBuilding sfsBuilding
    {
        get
        {
            if (sfsUse.defBuildingUseMap.ContainsKey((int)defineBuildingType)) {
                var buildingId = sfsUse.defBuildingUseMap[(int)defineBuildingType];
                if (buildingDatas.ContainsKey(buildingId)) {
                    return buildingDatas[buildingId];
                }
            }

            return null;
        }
    }

    public override float buildingHalfWith 
    {
        get 
        {
            // Returns zero while no used building resolves, and the base class value otherwise.
            return sfsBuilding == null ? 0 : base.buildingHalfWith;
        }
    }
    SmartFoxConnection smartFoxConnection
    {
        get
        {
            return SmartFoxConnection.getIns();
        }
    }

    ResourceRequest resourceRequest;
    protected override void Start()
    {
        if (SmartFoxConnection.isConnected) {
            smartFoxConnection.sfsBuildingChangeHandler.AddListener(handleUnitBuildingChanged);
            smartFoxConnection.sfsBuildingInstantHandler.AddListener(handleBuildingInstantMessage);
            smartFoxConnection.sfsBuildingFinishHandler.AddListener(handleBuildingFinishMessage);
            smartFoxConnection.sfsBuildingBoostHandler.AddListener(handleBuildingBoostMessage);

            reloadData();
        }
    }

    protected override void OnDestroy() {
        if (SmartFoxConnection.isConnected) {
            smartFoxConnection.sfsBuildingChangeHandler.RemoveListener(handleUnitBuildingChanged);
            smartFoxConnection.sfsBuildingInstantHandler.RemoveListener(handleBuildingInstantMessage);
            smartFoxConnection.sfsBuildingFinishHandler.RemoveListener(handleBuildingFinishMessage);
            smartFoxConnection.sfsBuildingBoostHandler.RemoveListener(handleBuildingBoostMessage);
        }
    }

    void reloadData()
    {
        if (sfsBuilding != null) {
            var prefabPath = ResourceManager.Prefabs.Building.homeBuildingMap[sfsBuilding.buildingId].resolve(sfsBuilding.buildingId, sfsBuilding.buildingLevel);
            // Every request goes through LoadAsync, so the model appears on a later frame, and a
            // new call replaces any pending request.
            resourceRequest = Resources.LoadAsync(prefabPath);
        }
    }

    // Update is called once per frame
    protected override void Update()
    {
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
        // An existing model means this load is a replacement, so the loading animation plays after
        // the swap.
        bool couldAnimate = building != null;
        clearBuildingGO();
        var go = GameObject.Instantiate<GameObject>(prefab);

        go.transform.SetParent(myTransform, false);

        go.AddComponent<HomeScenePanCam>();
        
        building = go.GetComponent<Building>();
        go.transform.localPosition = Vector3.zero - (new Vector3(0, building.LandAnchor.localPosition.y, 0));

        building.playAnimPunch();

        addHanldeScript(go);

        if (couldAnimate) {
            building.playLoadingAnim();
        }
    }

    void addHanldeScript(GameObject go)
    {
        if (defineBuildingType == BuildingType.GATE) {
            GateHomeBehaviour gateHomeBehaviour = go.AddComponent<GateHomeBehaviour>();
            // The behaviour receives the used building's id from sfsBuilding rather than the type
            // value, so the id changes when the user switches buildings of this type.
            gateHomeBehaviour.setBuildingId(sfsBuilding.buildingId);

        }else if (defineBuildingType == BuildingType.TOWER) {
            TowerHomeBehaviour towerHomeBehaviour = go.AddComponent<TowerHomeBehaviour>();
            towerHomeBehaviour.setBuildingId(sfsBuilding.buildingId);
        }
    }

    /// <summary>
    /// Matches by type, not id: any building whose GameUtils type equals defineBuildingType counts,
    /// so switching to another gate or tower triggers a reload.
    /// </summary>
    public bool isItMe(int buildingId)
    {
        return (int)defineBuildingType == GameUtils.getBuildingType(buildingId);
    }

    void handleUnitBuildingChanged(BuildingMessage.Change.OutputMessage outputMessage)
    {
        if (isItMe(outputMessage.buildingId)) {
            reloadData();
        }
    }
    void handleBuildingInstantMessage(BuildingMessage.Instant.OutputMessage outputMessage)
    {
        if (isItMe(outputMessage.updatedSFSBuilding.buildingId)) {
            reloadData();
        }
        else if (building == null && resourceRequest == null) {
            reloadData();
        }
    }
    void handleBuildingFinishMessage(BuildingMessage.Finish.OutputMessage outputMessage)
    {
        if (isItMe(outputMessage.updatedSFSBuilding.buildingId)) {
            reloadData();
        }
        else if (building == null && resourceRequest == null) {
            reloadData();
        }
    }
    void handleBuildingBoostMessage(BuildingMessage.Boost.OutputMessage outputMessage)
    {
        if (isItMe(outputMessage.updatedSFSBuilding.buildingId)) {
            reloadData();
        }
        else if (building == null && resourceRequest == null) {
            reloadData();
        }
    }
}
