using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// Unit lookups for the older code. A unit type is two digits (army type, then kind: 23); a unit
/// id adds the level (2305); the army type is id / 1000. The player's units are those of
/// SmartFoxConnection.userUnits.
/// </summary>
public class UnitManager
{
	public static readonly UnitManager instance = new UnitManager();

	public enum UnitType
	{
		PIKEMAN = 11,
		GUARDIAN = 12
	}

	/// <summary> The player's units as unit type -> level, rebuilt on every read. </summary>
	public ISFSObject myunitsData {
		get {
			ISFSObject o = SFSObject.NewInstance();
			foreach (SFSUnit unit in SmartFoxConnection.getIns().userUnits.Values) {
				o.PutInt(unit.unitType.ToString(), unit.unitLevel);
			}
			return o;
		}
	}

	public static int getID(int type, int level)
	{
		return type * 100 + level;
	}

	public static int getType(int unitId)
	{
		return unitId / 100;
	}

	public static int getLv(int unitId)
	{
		return unitId % 100;
	}

	public static int getArmyType(int unitId)
	{
		return unitId / 1000;
	}

	public static ArmyType armyTypeOf(int unitId)
	{
		return (ArmyType)getArmyType(unitId);
	}

	public static ArmyType cast2ArmyTypeFromInt(int armyType)
	{
		return (ArmyType)armyType;
	}

	public static ArmyType getArmyTypeByUnitType(int unitType)
	{
		return (ArmyType)(unitType / 10);
	}

	/// <summary> The kind digit of a gate or tower id, e.g. 5203 gives 2. </summary>
	public static int getRace(int unitId)
	{
		return getType(unitId) % 10;
	}

	public static int getUnitSizeByType(int unitType)
	{
		return RuntimeCenterData.UNIT.GetSFSObject(getID(unitType, 1).ToString()).GetInt("unit_size");
	}

	/// <summary> A unit won in battle joins the player's units at level 1. </summary>
	public static void addUnit(int unitType)
	{
		SmartFoxConnection.getIns().userUnits[unitType] = new SFSUnit(unitType, 1);
	}

	/// <summary> True when the academy of this level lets any of the player's units level up. </summary>
	public static bool checkUpgradableUnit(int academyLevel)
	{
		return SmartFoxConnection.getIns().userUnits.Values.Any(u => GameUtils.canUpgradeUnit(academyLevel, u.unitType, u.unitLevel));
	}

	/// <summary> Same units, keys in ascending type order. </summary>
	public static ISFSObject sortUnit(ISFSObject units)
	{
		ISFSObject o = SFSObject.NewInstance();
		foreach (string key in units.GetKeys().OrderBy(k => int.Parse(k))) {
			o.PutInt(key, units.GetInt(key));
		}
		return o;
	}

	/// <summary>
	/// A just-built warship or camp takes the first of its unlocked units, as the server does.
	/// </summary>
	public static void useUnlockUnitAsDefault(int buildingId, int level)
	{
		string[] types = instance.getUnlockUnits(buildingId, level).GetKeys();
		if (types.Length > 0) {
			RuntimeCenterData.myUse.GetSFSObject(SFSUse.Params.unitsUse).PutInt(buildingId.ToString(), int.Parse(types[0]));
			SmartFoxConnection.getIns().userUse = new SFSUse(RuntimeCenterData.myUse);
		}
	}

	/// <summary> The unit's home model, e.g. "Blue" for the player's side. </summary>
	public static GameObject InstantiateUnit(int unitType, string color, Transform parent, bool isUI)
	{
		return ResourceManager.createGameObject(ResourceManager.Prefabs.Units.getUnitPrefabPath(unitType, isUI, 0, color == "Blue"), parent);
	}

	int myLevel(int unitType)
	{
		Dictionary<int, SFSUnit> units = SmartFoxConnection.getIns().userUnits;
		return units.ContainsKey(unitType) ? units[unitType].unitLevel : 0;
	}

	/// <summary> Unit id (with the player's level) that the warship or camp uses; 0 for none. </summary>
	public int getUsingUnitID(int buildingId)
	{
		int unitType = SmartFoxConnection.getIns().userUse.unitUse.GetInt(buildingId.ToString());
		return unitType > 0 ? getID(unitType, myLevel(unitType)) : 0;
	}

	/// <summary> Units of the type now on its warship: the full load less the casualties. </summary>
	public int getCurrentTotalUnitByUnitType(int unitType)
	{
		int warshipId = BuildingManager.getWarshipIdByUnitType(unitType);
		if (GameUtils.getUnitType(getUsingUnitID(warshipId)) != unitType) {
			return 0;
		}
		int total = UnitTotal.get(getID(unitType, myLevel(unitType)), true) - ReinforcementController.instance.casualties.getCasualtiesByUnitType(unitType);
		return Mathf.Max(total, 0);
	}

	public bool isHaveUnitToRaid()
	{
		return SmartFoxConnection.getIns().userUnits.Keys.Any(t => getCurrentTotalUnitByUnitType(t) > 0);
	}

	/// <summary> Units the building can hold that the player has, as unit type -> level. </summary>
	public ISFSObject getUnlockUnits(int buildingId, int buildingLevel)
	{
		ISFSObject o = SFSObject.NewInstance();
		foreach (int type in SFSUnit.Utils.filter(buildingId, SFSUnit.Utils.allUnits).Keys) {
			if (myLevel(type) > 0) {
				o.PutInt(type.ToString(), myLevel(type));
			}
		}
		return o;
	}

	/// <summary> Units the building can hold that the player has not unlocked yet, at level 1. </summary>
	public ISFSObject getLockUnits(int buildingId, int buildingLevel)
	{
		ISFSObject o = SFSObject.NewInstance();
		foreach (int type in SFSUnit.Utils.filter(buildingId, SFSUnit.Utils.allUnits).Keys) {
			if (myLevel(type) <= 0) {
				o.PutInt(type.ToString(), 1);
			}
		}
		return o;
	}

	/// <summary> Seconds to train one unit of this id. </summary>
	public int getTrainTimeByUnitId(int unitId)
	{
		return RuntimeCenterData.UNIT.GetSFSObject(unitId.ToString()).GetInt("train_time");
	}

	public int getTrainTimeByUnitType(int unitType)
	{
		return getTrainTimeByUnitId(getID(unitType, myLevel(unitType)));
	}

	/// <summary> Gold to train one unit of the type at the player's level. </summary>
	public int getTrainCostUnitType(int unitType)
	{
		return RuntimeCenterData.UNIT.GetSFSObject(getID(unitType, myLevel(unitType)).ToString()).GetInt("train_cost");
	}
}
