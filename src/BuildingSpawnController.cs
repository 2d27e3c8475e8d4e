/*
 * Creates building units for a battle side from id-level values. Each value's type picks tower or
 * gate data and a prefab; the prefab is instantiated and turned into a configured UnitV2, which is
 * recorded in a pool. cleanAllPool destroys every recorded unit. The pool lives in a lazily
 * created singleton, so it persists until cleared.
 */
using System.Collections.Generic;
using System;
using Sfs2X.Entities.Data;

/// <summary>
/// Quản lý các building spawn vào battle.
/// </summary>
[Serializable]
public class BuildingSpawnController {

    #region Singleton
    private static BuildingSpawnController _instance;

    public static BuildingSpawnController instance {
        get {
            if ( _instance == null ) {
                _instance = new BuildingSpawnController();

            }
            return _instance;
        }
    }

    private BuildingSpawnController() {

    }
    #endregion Singleton

    /// <summary>
    /// Đường dẫn prefab của tháp.
    /// </summary>
    string towerPrefabPath = "Prefabs/Buildings/Tower/{0}/1/Tower";

    /// <summary>
    /// Đường dẫn của prefab gate.
    /// </summary>
    string gatePrefabPath = "Prefabs/Buildings/Gate/{0}/Gate";

    /// <summary>
    /// build spawn vào battle.
    /// </summary>
    public List<UnitV2> spawn(int[] buildings, UnitSide unitSide) {
        // Skips zero or negative entries, so the returned list can be shorter than the input
        // array.
        List<UnitV2> unitList = new List<UnitV2>();

        for ( int i = 0; i < buildings.Length; i++ ) {
            if ( buildings[i] > 0 ) {
                unitList.Add(spawn(buildings[i], unitSide));
            }
        }

        return unitList;
    }

    /// <summary>
    /// Spawn vào battle.
    /// </summary>
    public UnitV2 spawn(int buildingIdLv, UnitSide unitSide) {
        ISFSObject buildingData = null;

        // Prefab path. 
        string prefabPath = gatePrefabPath;

        int type = UnitManager.getType(buildingIdLv);
        int typeTB = BuildingManager.getBuildingType(type);
        // Building type 6 selects the tower prefab path and the TOWER table; every other type uses
        // the gate path and the GATE table, both keyed by the full id-level as a string.
        if ( typeTB == 6 ) {

            prefabPath = towerPrefabPath;
            buildingData = RuntimeCenterData.TOWER.GetSFSObject(buildingIdLv.ToString());

        } else {

            buildingData = RuntimeCenterData.GATE.GetSFSObject(buildingIdLv.ToString());
        }

        if ( buildingData == null ) {
            UnityEngine.Debug.LogError("BuildingSpawnController - buildingData == null for " + type);
        }

        // Example: type 12 on the gate path gives Prefabs/Buildings/Gate/12/Gate.
        prefabPath = string.Format(prefabPath, type);
        UnityEngine.Object prefabObj = UnityEngine.Resources.Load<UnityEngine.GameObject>(prefabPath);
        if ( prefabObj == null ) {
            UnityEngine.Debug.LogError("BuildingSpawnController - prefab == null for " + prefabPath);
        }

        UnityEngine.GameObject go = UnityEngine.Object.Instantiate(prefabObj) as UnityEngine.GameObject;
        Building building = go.GetComponent<Building>();
        // The Building component is destroyed on the new instance, leaving UnitV2 configured below
        // as the unit's logic.
        UnityEngine.Object.Destroy(building);

        UnitV2 unit = go.GetComponent<UnitV2>();
        unit.init();
        unit.unitId = buildingIdLv;
        unit.unitTypeId = UnitManager.getType(unit.unitId);
        unit.unitClass = UnitClass.Building;
        unit.armyType = ArmyType.Building;
        unit.unitSide = unitSide;

        unit.setUnitInfo(buildingData, null);

        // Recorded so that cleanAllPool can destroy it later.
        buildingPool.Add(unit);

        return unit;
    }

    // save spawn building
    List<UnitV2> buildingPool = new List<UnitV2>();
    public void cleanAllPool() {
        for ( int i = 0; i < buildingPool.Count; i++ ) {
            if ( buildingPool[i] != null ) {
                UnityEngine.Object.Destroy(buildingPool[i].gameObject);
            }
        }
        buildingPool.Clear();
    }
}
