using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Resources paths of the game's prefabs, and instantiation from them.
/// </summary>
public class ResourceManager
{
	public static GameObject createGameObject(string path, Transform parent = null)
	{
		return Object.Instantiate(Resources.Load<GameObject>(path), parent);
	}

	public class Prefabs
	{
		public class Building
		{
			static readonly int[] homeBuildingIds = {
				11, 21, 22, 23, 24, 31, 32, 33, 34, 41, 42, 43, 44, 51, 52, 53, 54, 61, 62, 63, 64, 71, 711, 81, 91,
				101, 102, 111, 131, 132, 133, 134, 151, 152, 153, 154, 501, 502, 503, 504, 601, 602, 603, 604, -10, -20
			};

			/// <summary> Building id -> its home prefab, in a folder named after the building type. </summary>
			public static readonly Dictionary<int, HomeBuilding> homeBuildingMap = new Dictionary<int, HomeBuilding>();

			static Building()
			{
				foreach (int id in homeBuildingIds) {
					homeBuildingMap.Add(id, new HomeBuilding(BuildingManager.getBuildingTypeName(BuildingManager.getBuildingType(id))));
				}
			}
		}

		public class HomeBuilding
		{
			private string folder;

			public HomeBuilding(string folder)
			{
				this.folder = folder;
			}

			/// <summary>
			/// Level 0 is the unbuilt site unless returnMinLevelIfLevelZero asks for the level-1 model.
			/// </summary>
			public string resolve(int buildingId, int level, bool returnMinLevelIfLevelZero = false)
			{
				if (level == 0 && returnMinLevelIfLevelZero) {
					level = 1;
				}
				return string.Format("Prefabs/Buildings/{0}/{1}/{2}/{0}", folder, buildingId, level);
			}
		}

		public class Units
		{
			/// <summary> e.g. type 23 at home: "Prefabs/Creep/2300/Blue2300"; elite adds 50 to the folder. </summary>
			public static string getUnitPrefabPath(int unitType, bool isUI, int elite, bool isBlue)
			{
				return string.Format("Prefabs/Creep/{0}/{1}{2}{0}", unitType * 100 + elite, isUI ? "UI_" : string.Empty, isBlue ? "Blue" : "Red");
			}

			public static string getUnitPrefabPathByUnitId(int unitId, bool isUI, bool isBlue)
			{
				return getUnitPrefabPath(GameUtils.getUnitType(unitId), isUI, 0, isBlue);
			}
		}

		public class UnitIcon
		{
			/// <summary> Icons of heroes (ids below 1000), gates (5xxx), towers (6xxx) and units. </summary>
			public static string getPrefabPath(int unitId)
			{
				if (unitId < 1000) {
					return string.Format("Prefabs/Hero/Hero{0}/UI_Hero{0}", unitId);
				}
				int type = GameUtils.getUnitType(unitId);
				if (unitId / 1000 == (int)ArmyType.Building) {
					return string.Format("Prefabs/Buildings/Gate/{0}/UI_Gate_{0}", type);
				}
				if (unitId / 1000 == (int)ArmyType.TOWER) {
					return string.Format("Prefabs/Buildings/Tower/{0}/1/UI_Tower_{0}", type);
				}
				return Units.getUnitPrefabPath(type, true, 0, true);
			}
		}

		public class Spell
		{
			/// <summary> Spell type -> its icon, e.g. 1: "Prefabs/Creep/100/UI_100". </summary>
			public static readonly Dictionary<int, string> spellMap = new Dictionary<int, string>();

			static Spell()
			{
				foreach (SpellType type in System.Enum.GetValues(typeof(SpellType))) {
					spellMap.Add((int)type, string.Format("Prefabs/Creep/{0}/UI_{0}", (int)type * 100));
				}
			}
		}

		public class CampaignLand
		{
			public class UI
			{
				/// <summary> Campaign land type -> its icon. </summary>
				public static readonly Dictionary<int, string> landTypeMap = new Dictionary<int, string>();

				static UI()
				{
					foreach (ClanWarLandType type in System.Enum.GetValues(typeof(ClanWarLandType))) {
						landTypeMap.Add((int)type, "Prefabs/CampaignMap/Land/UI/" + type);
					}
				}
			}
		}
	}
}
