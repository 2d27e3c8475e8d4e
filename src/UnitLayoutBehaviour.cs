/*
 * Lays out a formation of idle unit models for one building in the home scene. reloadData finds
 * the unit assigned to buildingId, works out how many fit from the building's capacity and the
 * unit's size, and starts an async load of the unit prefab. Update hands the finished asset to
 * onUnitPrefabLoaded, which replaces all current units with that many reduced copies.
 * moveToLayoutPoint then places each copy at the start point and gives it a stand position from
 * the column table. Loads run on each enable while connected, and on unit or building messages for
 * this id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

[DisallowMultipleComponent]
public class UnitLayoutBehaviour : MonoBehaviour
{
    public const string TAG = "UnitLayoutBehaviour";

    [SerializeField]
    private BuildingId buildingId;

    [SerializeField]
    private Transform startPointTransform;

    /// <summary>
    /// 1,first line,left most position, from top to bottom
    /// 2,second column,top most position, from left to right
    /// </summary>
    [SerializeField]
    private Vector3[] xStartColumn;


    /// <summary>
    /// Horizontal spacing added for each full pass through xStartColumn; see moveToLayoutPoint.
    /// </summary>
    [SerializeField]
    private float xGap = 0.55f;


    private List<HomeUnit> unitList = new List<HomeUnit>();

    private bool isDefenseSide
    {
        get 
        {
            // Ids below 600 count as the defense side, and this flag is passed to each unit's
            // setStandPosition.
            return ((int)buildingId) < 600;
        }
    }

    private SmartFoxConnection smartFoxConnection
    {
        get
        {
            return SmartFoxConnection.getIns();
        }
    }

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

    private Dictionary<int, SFSUnit> userUnits
    {
        get
        {
            return smartFoxConnection.userUnits;
        }
    }

    private Dictionary<int, SFSBuilding> userbuildings
    {
        get
        {
            return smartFoxConnection.userBuildings;
        }
    }
    
    // Use this for initialization
    void Start()
    {
        if (SmartFoxConnection.isConnected) {
            smartFoxConnection.sfsUnitChangeHandler.AddListener(handleUnitChangedMessage);
            smartFoxConnection.sfsBuildingFinishHandler.AddListener(handleBuildingFinishMessage);
            smartFoxConnection.sfsBuildingBoostHandler.AddListener(handleBuildingBoostMessage);
            smartFoxConnection.sfsBuildingInstantHandler.AddListener(handleBuildingInstantMessage);
        }
    }

    /// <summary>
    /// Reloads on every enable while Start only subscribes, so reactivating the object rebuilds the
    /// formation.
    /// </summary>
    void OnEnable()
    {
        if (SmartFoxConnection.isConnected) {
            reloadData();
        }
    }

    void OnDestroy() {
        if (SmartFoxConnection.isConnected) {
            smartFoxConnection.sfsUnitChangeHandler.RemoveListener(handleUnitChangedMessage);
            smartFoxConnection.sfsBuildingFinishHandler.RemoveListener(handleBuildingFinishMessage);
            smartFoxConnection.sfsBuildingBoostHandler.RemoveListener(handleBuildingBoostMessage);
            smartFoxConnection.sfsBuildingInstantHandler.RemoveListener(handleBuildingInstantMessage);
        }
    }

    void reloadData()
    {
        // Both the unit assignment and the building must exist, and userUnits is then expected to
        // hold the assigned unit id.
        if (sfsUse.unitUseMap.ContainsKey((int)buildingId) && userbuildings.ContainsKey((int)buildingId)) {
            var unitId = sfsUse.unitUseMap[(int)buildingId];
            var unit = userUnits[unitId];
            var building = userbuildings[(int)buildingId];

            // A level-0 building loads nothing and keeps whatever units are already shown.
            if (building.buildingLevel > 0) {
                var buildingM = MasterDataController.instance.buildingDatas[building.buildingTypeEnum][building.buildingLevel];
                var unitM = MasterDataController.instance.unitDatas[unit.unitIdWithLevel];
                // Integer division drops the remainder: capacity 20 with unit size 3 gives 6
                // units.
                totalUnit = buildingM.capacity / unitM.unitSize;

                var prefabPath = ResourceManager.Prefabs.Units.getUnitPrefabPath(unit.unitType, false, 0, true);
                resourceRequest = Resources.LoadAsync(prefabPath);
            }
        }
    }

    void cleanAllCurrentUnits() 
    {
        foreach (HomeUnit unit in unitList) {
            GameObject.Destroy(unit.gameObject);
        }
        unitList.Clear();
    }

    ResourceRequest resourceRequest;
    // Update is called once per frame
    void Update()
    {
        if (resourceRequest != null && resourceRequest.isDone) {
            onUnitPrefabLoaded(resourceRequest.asset as GameObject);
            resourceRequest = null;
        }
    }

    int totalUnit;

    void onUnitPrefabLoaded(GameObject prefab)
    {
        // All previous units are destroyed first, so the number shown matches the latest
        // totalUnit.
        cleanAllCurrentUnits();
        for (int i = 0; i < totalUnit; ++i) {
            var go = GameObject.Instantiate<GameObject>(prefab);

            go.transform.SetParent(this.transform, false);

            // The listed components are destroyed and HomeScenePanCam and HomeUnit are added, so
            // each copy is driven by HomeUnit.
            GameObject.Destroy(go.GetComponent<SortingGroup>());
            GameObject.Destroy(go.GetComponent<LayoutSkill>());
            GameObject.Destroy(go.GetComponent<UnitV2>());
            GameObject.Destroy(go.GetComponent<DieController>());
            GameObject.Destroy(go.GetComponent<MeleeSkill>());
            go.AddComponent<HomeScenePanCam>();
            var unit = go.AddComponent<HomeUnit>();
            // add layer to all children
            GameUtils.SetLayerOnAllRecursive(go, 11);

            unitList.Add(unit);
        }
        moveToLayoutPoint();
    }

    void moveToLayoutPoint()
    {
        for (int i = 0; i < unitList.Count; ++i) {
            // Units fill the xStartColumn entries in order, then wrap and shift right by xGap.
            // With 3 entries, unit index 4 uses entry 1 shifted once, and index 7 uses entry 1
            // shifted twice.
            int xIndex = i % xStartColumn.Length;
            int yIndex = i / xStartColumn.Length;
            var targetPos = new Vector3(xStartColumn[xIndex].x + xGap * yIndex, xStartColumn[xIndex].y, xStartColumn[xIndex].z);
            // Each unit starts at the start point, and setStandPosition receives its target.
            unitList[i].transform.localPosition = startPointTransform.localPosition;
            unitList[i].setStandPosition(targetPos, isDefenseSide);
        }
    }

    void handleUnitChangedMessage(UnitMessage.Change.OutputMessage outputMessage)
    {
        // This handler and the three below reload only for this exact building id.
        if (outputMessage.buildingId == (int)buildingId) {
            reloadData();
        }
    }

    void handleBuildingFinishMessage(BuildingMessage.Finish.OutputMessage outputMessage)
    {
        if (outputMessage.updatedSFSBuilding.buildingId == (int)buildingId) {
            reloadData();
        }
    }
    void handleBuildingBoostMessage(BuildingMessage.Boost.OutputMessage outputMessage)
    {
        if (outputMessage.updatedSFSBuilding.buildingId == (int)buildingId) {
            reloadData();
        }
    }

    void handleBuildingInstantMessage(BuildingMessage.Instant.OutputMessage outputMessage)
    {
        if (outputMessage.updatedSFSBuilding.buildingId == (int)buildingId) {
            reloadData();
        }
    }
}
