using Sfs2X.Entities.Data;

/// <summary>
/// How many units of a unit id fill the player's building that holds them: the warship
/// (600 + type / 10) when attacking, otherwise the defence camp (150 + type / 10).
/// </summary>
public class UnitTotal
{
	/// <summary> Capacity / unit size, e.g. capacity 50 and size 5 give 10; 0 while unbuilt. </summary>
	public static int get(int unitId, bool isWarship = false)
	{
		int unitType = UnitManager.getType(unitId);
		int buildingId = (isWarship ? 600 : 150) + unitType / 10;
		int level = BuildingManager.getLv(buildingId);
		if (level <= 0) {
			return 0;
		}
		ISFSObject building = BuildingManager.getBuildingMasterData(buildingId, level);
		return building.GetInt("capacity") / RuntimeCenterData.UNIT.GetSFSObject(unitId.ToString()).GetInt("unit_size");
	}
}
