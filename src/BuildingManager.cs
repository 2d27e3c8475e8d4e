using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// Building lookups for the older home code: types, names and master rows by building id, the
/// castle-level unlocks of BUILD_LIMIT, and the player's own buildings in RuntimeCenterData.
/// </summary>
public class BuildingManager
{
	public static readonly BuildingManager instance = new BuildingManager();

	static readonly Dictionary<int, string> typeNames = new Dictionary<int, string> {
		{ 1, "Castle" }, { 2, "MarketStall" }, { 3, "GoldStorage" }, { 4, "Wheatfield" }, { 5, "Gate" }, { 6, "Tower" },
		{ 7, "Observatory" }, { 71, "Vault" }, { 8, "Academy" }, { 9, "Forge" }, { 10, "Colossus" }, { 11, "Gunship" },
		{ 13, "HeroAltar" }, { 15, "DefenceCamp" }, { 50, "FoodStorage" }, { 60, "Warship" }, { -1, "DefSign" }, { -2, "AtkSign" }
	};

	static readonly Dictionary<int, MasterDataFiles> typeFiles = new Dictionary<int, MasterDataFiles> {
		{ 1, MasterDataFiles.hq }, { 2, MasterDataFiles.goldmine }, { 3, MasterDataFiles.goldstorage }, { 4, MasterDataFiles.wheatfield },
		{ 7, MasterDataFiles.radar }, { 71, MasterDataFiles.vault }, { 8, MasterDataFiles.academy }, { 9, MasterDataFiles.forge },
		{ 10, MasterDataFiles.sculptor }, { 11, MasterDataFiles.gunship }, { 15, MasterDataFiles.defcamp },
		{ 50, MasterDataFiles.foodstorage }, { 60, MasterDataFiles.barrack }
	};

	/// <summary> Castle (building 11) level of the player. </summary>
	public int hqLevel { get { return getLv(11); } }

	/// <summary>
	/// The player's gate and tower entries of myBuildingData, keyed by building id; the entries are
	/// shared, so a level written here is seen there too.
	/// </summary>
	public ISFSObject myGateTowerData {
		get {
			ISFSObject o = SFSObject.NewInstance();
			ISFSObject buildings = RuntimeCenterData.myBuildingData;
			foreach (string key in buildings.GetKeys()) {
				int type = getBuildingType(buildings.GetSFSObject(key).GetInt("bi"));
				if (type == 5 || type == 6) {
					o.PutSFSObject(key, buildings.GetSFSObject(key));
				}
			}
			return o;
		}
	}

	/// <summary> All digits but the last: 63 is type 6, 601 is type 60, 711 is type 71. </summary>
	public static int getBuildingType(int buildingId)
	{
		return buildingId / 10;
	}

	public static string getBuildingTypeName(int type)
	{
		return typeNames[type];
	}

	public static string getBuildingName(int buildingId, int type)
	{
		return BuildingNameResolver.resolve(buildingId);
	}

	/// <summary> 0 when the player has no such building. </summary>
	public static int getLv(int buildingId)
	{
		ISFSObject o = RuntimeCenterData.myBuildingData.GetSFSObject(buildingId.ToString());
		return o == null ? 0 : o.GetInt("bl");
	}

	/// <summary>
	/// Master row of a building at a level. Gates and towers are keyed by id * 100 + level; the other
	/// tables are searched for the row with that "lv". Null when there is none.
	/// </summary>
	public static ISFSObject getBuildingMasterData(int buildingId, int level)
	{
		int type = getBuildingType(buildingId);
		if (type == 5 || type == 6) {
			return (type == 5 ? RuntimeCenterData.GATE : RuntimeCenterData.TOWER).GetSFSObject((buildingId * 100 + level).ToString());
		}
		ISFSObject table = typeFiles.ContainsKey(type) ? MasterData.getMasterData(typeFiles[type]) : null;
		if (table == null) {
			return null;
		}
		foreach (string key in table.GetKeys()) {
			ISFSObject row = table.GetSFSObject(key);
			if (row.GetInt("lv") == level) {
				return row;
			}
		}
		return null;
	}

	/// <summary>
	/// A next level must exist, and the castle and the player must reach its hq_req and lv_user_req.
	/// </summary>
	public static bool upgradable(int buildingId, int level)
	{
		ISFSObject next = getBuildingMasterData(buildingId, level + 1);
		return next != null && instance.hqLevel >= next.GetInt("hq_req") && SmartFoxConnection.playerLevel >= next.GetInt("lv_user_req");
	}

	/// <summary> Building data as the server sends it: {bi, bl}. </summary>
	public static ISFSObject createBuilding(int buildingId, int level)
	{
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("bi", buildingId);
		o.PutInt("bl", level);
		return o;
	}

	public static int getWarshipIdByUnitType(int unitType)
	{
		return 600 + unitType / 10;
	}

	/// <summary> The attacker (left) brings warships 60x, the defender (right) its camps 15x. </summary>
	public static int getBuildingIDByArmyType(int armyType, bool isLeft)
	{
		return (isLeft ? 600 : 150) + armyType;
	}

	/// <summary>
	/// Buildings of a type that the castle has unlocked, as {bi, bl} keyed by id, with the player's
	/// level where the player has one (at least 1 when atLeastLevel1).
	/// </summary>
	public static ISFSObject getUnlockBuildings(int type, bool atLeastLevel1)
	{
		ISFSObject o = SFSObject.NewInstance();
		for (int hq = 1; hq <= instance.hqLevel; hq++) {
			foreach (int id in buildLimitIds(hq, type)) {
				int level = getLv(id);
				o.PutSFSObject(id.ToString(), createBuilding(id, atLeastLevel1 ? Mathf.Max(level, 1) : level));
			}
		}
		return o;
	}

	/// <summary> Buildings of a type that later castle levels unlock, with that level as "hq_lv". </summary>
	public static ISFSObject getLockBuildings(int type)
	{
		ISFSObject o = SFSObject.NewInstance();
		ISFSObject limits = RuntimeCenterData.BUILD_LIMIT;
		for (int hq = instance.hqLevel + 1; limits.ContainsKey(hq.ToString()); hq++) {
			foreach (int id in buildLimitIds(hq, type)) {
				if (!o.ContainsKey(id.ToString())) {
					ISFSObject b = createBuilding(id, 1);
					b.PutInt("hq_lv", hq);
					o.PutSFSObject(id.ToString(), b);
				}
			}
		}
		return o;
	}

	static List<int> buildLimitIds(int hqLevel, int type)
	{
		List<int> ids = new List<int>();
		ISFSObject limit = RuntimeCenterData.BUILD_LIMIT.GetSFSObject(hqLevel.ToString());
		if (limit != null) {
			foreach (string key in limit.GetKeys()) {
				if (getBuildingType(int.Parse(key)) == type) {
					ids.Add(int.Parse(key));
				}
			}
		}
		return ids;
	}

	public static string getUnlockText(int hqLevel)
	{
		return new CastleRequiredLanguage(hqLevel).getText();
	}

	/// <summary>
	/// Instantiates the building's prefab for its level under parent, with its view (the Building
	/// subclass of its kind) set from data.
	/// </summary>
	public static GameObject InstantiateBuilding(ISFSObject data, Transform parent, bool returnMinLevelIfLevelZero)
	{
		int id = data.GetInt("bi");
		string path = ResourceManager.Prefabs.Building.homeBuildingMap[id].resolve(id, data.GetInt("bl"), returnMinLevelIfLevelZero);
		GameObject go = ResourceManager.createGameObject(path, parent);
		Building b = (Building)go.GetComponent(viewType(id));
		b.setSFSOject(data);
		return go;
	}

	static System.Type viewType(int buildingId)
	{
		switch (getBuildingType(buildingId)) {
		case 1: return typeof(Castle);
		case 2: return typeof(MarketStall);
		case 3: return typeof(GoldStorage);
		case 4: return typeof(Wheatfield);
		case 5: return typeof(Gate);
		case 6: return typeof(Tower);
		case 7: return typeof(Observatory);
		case 71: return typeof(Vault);
		case 8: return typeof(Academy);
		case 9: return typeof(Forge);
		case 10: return buildingId == 102 ? typeof(Statue) : typeof(DefStatue);
		case 11: return typeof(Gunship);
		case 13: return typeof(HeroAltar);
		case 15: return buildingId == 152 ? typeof(BarrackReaper) : buildingId == 153 ? typeof(BarrackSupporter) : typeof(Building);
		case 50: return typeof(FoodStorage);
		case 60: return typeof(Warship);
		default: return typeof(Building);
		}
	}
}
