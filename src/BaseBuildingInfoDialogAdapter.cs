/*
 * Base info-dialog adapter for a player building. The constructor looks up the building's live
 * record by id, then its master-data row by type and level. Subclasses read both fields and the
 * connection shortcuts.
 */
using UnityEngine;

public class BaseBuildingInfoDialogAdapter : BaseInfoDialogAdapter
{
    protected SFSBuilding sfsBuilding;
    protected MBuilding mBuilding;

    public BaseBuildingInfoDialogAdapter(int buildingId)
    {
        this.sfsBuilding = smartFoxConnection.userBuildings[buildingId];
        this.mBuilding = MasterDataController.instance.buildingDatas[sfsBuilding.buildingTypeEnum][sfsBuilding.buildingLevel];
    }

    protected SmartFoxConnection smartFoxConnection
    {
        get
        {
            return SmartFoxConnection.getIns();
        }
    }

    protected UserVariableController userVariableController
    {
        get
        {
            return SmartFoxConnection.getIns().userVariableController;
        }
    }


    public override string getBuildingPrefabPath()
    {
        // The prefab map is keyed by buildingId, and resolve also takes the level, so the path can
        // differ per level.
        return ResourceManager.Prefabs.Building.homeBuildingMap[sfsBuilding.buildingId].resolve(sfsBuilding.buildingId, sfsBuilding.buildingLevel);
    }
}
