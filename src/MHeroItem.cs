/*
 * Wraps one hero item's master record, giving its costs, evolution time and combat stats, and
 * derives an icon id and a diamond price for instant completion. The stat getters fall back to 0
 * when their key is absent, while the other getters read their keys directly. Hero id and item
 * type come from GameUtils applied to the item id. Utils builds and merges maps keyed by item id.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class MHeroItem {
	
	public MHeroItem(ISFSObject heroItem)
	{
		this.heroItem = heroItem;
	}

	public ISFSObject heroItem {get;private set;}

	public int itemId
	{
		get { return heroItem.GetInt(Params.KEY_ITEM_ID_INT); }
	}

	/// <summary>
	/// Takes the first five characters of the decimal item id, so 1234567 becomes "12345". An id
	/// shorter than five characters makes Substring throw ArgumentOutOfRangeException.
	/// </summary>
	public string itemIconId {
		get {
			return (this.itemId + "").Substring(0, 5);
		}
	}

	public string name
	{
        get { return heroItem.GetUtfString(Params.KEY_NAME_STRING); }
	}

	public int powerStoneCost {
        get { return heroItem.GetInt(Params.KEY_UP_POWER_STONE_COST_INT); }
	}

	public ISFSObject materialCost {
        get { return heroItem.GetSFSObject(Params.KEY_UP_MATERIAL_COST_SFSOBJECT); }
	}

	public int evolTime {
        get { return heroItem.GetInt(Params.KEY_EVOLTIME); }
	}

	/// <summary>
	/// Checks ContainsKey first, so a record without this stat reports 0 instead of reading an
	/// absent key; the same rule holds for the four stats below.
	/// </summary>
	public int hp {
        get { return heroItem.ContainsKey(Params.KEY_HP_INT) ? heroItem.GetInt(Params.KEY_HP_INT) : 0; }
	}

	public int armor {
        get { return heroItem.ContainsKey(Params.KEY_ARMOR_INT) ? heroItem.GetInt(Params.KEY_ARMOR_INT) : 0; }
	}

	public int meleeAtk {
        get { return heroItem.ContainsKey(Params.KEY_MELEE_ATK_INT) ? heroItem.GetInt(Params.KEY_MELEE_ATK_INT) : 0; }
	}

	public int rangedAtk {
        get { return heroItem.ContainsKey(Params.KEY_RANGED_ATK_INT) ? heroItem.GetInt(Params.KEY_RANGED_ATK_INT) : 0; }
	}

	public int power {
        get { return heroItem.ContainsKey(Params.KEY_POWER_INT) ? heroItem.GetInt(Params.KEY_POWER_INT) : 0; }
	}

	/// <summary>
	/// Converts the power-stone cost and the evolution time to diamonds separately, then charges
	/// 90% of their sum, rounded up. For example, 100 and 50 diamonds give 135, and 101 and 0 give
	/// 90.9, which rounds to 91.
	/// </summary>
	public int instantCost {
		get{
            int powerStoneCost = GameUtils.exchangePowerStone2Diamond(this.powerStoneCost);
            int timeCost = GameUtils.exchangeMiliSecond2Diamond(evolTime);
			return Mathf.CeilToInt((powerStoneCost+timeCost)*0.9f);
		}
	}

	public int heroId {
		get{ return GameUtils.getHeroID(itemId);}
	}

	public int itemType {
		get{return GameUtils.getHeroItemType(itemId);}	
	}

	#region Utils
	public class Utils {

		public static Dictionary<int, MHeroItem> toDic(ISFSObject obj)
		{
			Dictionary<int, MHeroItem> heroMap = new Dictionary<int, MHeroItem>();
			string[] keys = obj.GetKeys();
			foreach (string key in keys) {
				MHeroItem mHeroItem = new MHeroItem(obj.GetSFSObject(key));
				heroMap.Add(mHeroItem.itemId, mHeroItem);
			}
			return heroMap;
		}

		/// <summary>
		/// Add throws ArgumentException on an item id already in toDic, after earlier entries have
		/// been copied.
		/// </summary>
		public static void addRange(Dictionary<int, MHeroItem> fromDic, Dictionary<int, MHeroItem> toDic) {
			foreach(KeyValuePair<int, MHeroItem> item in fromDic) {
				toDic.Add(item.Key, item.Value);
			}
		}
	}
	#endregion

	#region Params
	public class Params
	{
		public const string KEY_ITEM_ID_INT = "id";
		public const string KEY_NAME_STRING = "name";
		public const string KEY_UP_POWER_STONE_COST_INT = "upStone";
		public const string KEY_UP_MATERIAL_COST_SFSOBJECT = "material";
		public const string KEY_EVOLTIME = "evolTime";

		public const string KEY_HP_INT = "hp";
		public const string KEY_MELEE_ATK_INT = "meleeAtk";
		public const string KEY_RANGED_ATK_INT = "rangedAtk";
		public const string KEY_ARMOR_INT = "armor";
		public const string KEY_POWER_INT = "power";
	}

	#endregion
}
