/*
 * Wraps one rune master record: its names, costs, timings, supported unit types and optional
 * percentage bonuses. Integer fields are read directly. Percentage fields go through getFloat,
 * which returns 0 for an absent key and parses any stored numeric type through its text form. The
 * colour enum is derived from gemType and the class enum from rune_class. Utils builds a map keyed
 * by rune type and filters it to one colour and class.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class MRune {

	public MRune(ISFSObject rune)
	{
		this.rune = rune;
	}

	public ISFSObject rune {
		get;
		private set;
	}


	public int runeType {
        get { return rune.GetInt(Params.KEY_ID_INT); }
	}

	public string runeName {
        get { return rune.GetUtfString(Params.KEY_NAME); }
	}

	public int[] runeValueRange {
        get { return rune.GetIntArray(Params.KEY_VALUE_RANGE); }
	}

	public string shape {
        get { return rune.GetUtfString(Params.KEY_SHAPE_STRING); }
	}

	public string color {
		get{ return rune.GetUtfString(Params.KEY_COLOR_STRING);}
	}

	/// <summary>
	/// Integer division by 100 keeps the hundreds and above of gemType, so 305 gives 3 and 99 gives
	/// 0. The cast accepts any integer, including ones that match no RuneColor member.
	/// </summary>
	public RuneColor runeColor {
		get{ return (RuneColor)(gemType / 100);}
	}

	public int runeClass {
        get { return rune.GetInt(Params.KEY_RUNE_CLASS_INT); }
	}

	/// <summary>
	/// A plain cast, so a stored value with no matching RuneClass member still converts.
	/// </summary>
	public RuneClass runeClassEnum {
		get{return (RuneClass)runeClass;}
	}

	public int gemType {
        get { return rune.GetInt(Params.KEY_GEM_TYPE_INT); }
	}

	public int liveTime {
        get { return rune.GetInt(Params.KEY_LIVE_TIME_INT); }
	}

	public int reuseCost {
        get { return rune.GetInt(Params.KEY_REUSE_COST_INT); }
	}

	public int gemCost {
        get { return rune.GetInt(Params.KEY_GEM_COST_INT); }
	}

	public int buildTime {
        get { return rune.GetInt(Params.KEY_BUILD_TIME); }
	}

	public int[] supportUnitTypes {
        get { return rune.GetIntArray(Params.UNIT_TYPE_INT_ARRAY); }
	}

	/// <summary>
	/// Reading through the text form lets a value stored as int, float or double parse the same
	/// way. Absent keys return defaultValue.
	/// </summary>
	float getFloat(string key, float defaultValue = 0) {
		if (rune.ContainsKey(key)) {
			return float.Parse(rune.GetData(key).Data+"");
		}
		return defaultValue;
	}

	public float hpPercent {
        get { return getFloat(Params.KEY_HP_PERCENT_FLOAT, 0); }
	}

	public float melee_atk_percent {
        get { return getFloat(Params.KEY_MELEE_ATK_PERCENT_FLOAT, 0); }
	}

	public float ranged_atk_percent {
        get { return getFloat(Params.KEY_RANGED_ATK_PERCENT_FLOAT, 0); }
	}

	public float armor_percent {
        get { return getFloat(Params.KEY_ARMOR_PERCENT_FLOAT, 0); }
	}

    public float magic_damage_resistance_percent
    {
        get { return getFloat(Params.KEY_MAGIC_DAMAGE_RESISTANCE_PERCENT, 0); }
    }

    public float magical_damage_barrier_percent
    {
        get { return getFloat(Params.KEY_MAGICAL_DAMAGE_BARRIER_PERCENT, 0); }
    }

    public float damage_block_percent
    {
        get { return getFloat(Params.KEY_DAMAGE_BLOCK_PERCENT, 0); }
    }

    public float damage_barrier_percent
    {
        get { return getFloat(Params.KEY_DAMAGE_BARRIER_PERCENT, 0); }
    }

	/// <summary>
	/// The ContainsKey test runs first and &amp;&amp; short-circuits, so fury is read only when the
	/// key exists. A stored value of 0 or less also counts as not containing fury.
	/// </summary>
	public bool containsFury {
        get { return this.rune.ContainsKey(Params.FURY_INT) && this.fury > 0; }
	}

	public int fury {
        get { return this.rune.GetInt(Params.FURY_INT); }
	}

	/// <summary>
	/// Same rule as containsFury: the key must exist and hold a value above 0.
	/// </summary>
	public bool containsElite {
        get { return this.rune.ContainsKey(Params.ELITE_INT) && this.elite > 0; }
	}

	public int elite {
        get { return this.rune.GetInt(Params.ELITE_INT); }
	}

	/// <summary>
	/// A linear scan that reads the array anew on each call and returns false when it is empty.
	/// </summary>
	public bool isUsedFor(int unitType) {
		foreach (int item in supportUnitTypes) {
			if (item == unitType) {
				return true;
			}
		}
		return false;
	}

	#region Utils



	public class Utils {
        /// <summary>
        /// Keys each rune by runeType, which is its id field. A repeated id makes Add throw
        /// ArgumentException.
        /// </summary>
        public static Dictionary<int, MRune> toDic(ISFSObject obj)
        {
            Dictionary<int, MRune> runeMap = new Dictionary<int, MRune>();
            string[] keys = obj.GetKeys();
            foreach (string key in keys) {
                MRune mRune = new MRune(obj.GetSFSObject(key));
                runeMap.Add(mRune.runeType, mRune);
            }
            return runeMap;
        }

        /// <summary>
        /// Keeps only entries matching both colour and class, writing them into a new dictionary
        /// and leaving allRunes unchanged.
        /// </summary>
        public static Dictionary<int, MRune> filter(Dictionary<int, MRune> allRunes, RuneColor runeColor, RuneClass runeClass)
        {
            Dictionary<int, MRune> filterMap = new Dictionary<int, MRune>();

            foreach (var item in allRunes) {
                if (item.Value.runeColor == runeColor && runeClass == item.Value.runeClassEnum) {
                    filterMap[item.Key] = item.Value;
                }
            }
            return filterMap;
        }
    }
    #endregion
    #region Params

    public class Params
    {
        public const string KEY_ID_INT = "id";
        public const string KEY_NAME = "rune_name";
        public const string KEY_VALUE_RANGE = "rune_value";
        public const string UNIT_TYPE_INT_ARRAY = "unit_type";

        public const string KEY_SHAPE_STRING = "shape";
        public const string KEY_COLOR_STRING = "color";
        public const string KEY_RUNE_CLASS_INT = "rune_class";
        public const string KEY_GEM_TYPE_INT = "gem_type";

        public const string KEY_LIVE_TIME_INT = "live_time";
        public const string KEY_REUSE_COST_INT = "reuse_cost";
        public const string KEY_GEM_COST_INT = "gem_cost";
        public const string KEY_BUILD_TIME = "build_time";
        public const string KEY_HP_PERCENT_FLOAT = "hp_percent";
        public const string KEY_MELEE_ATK_PERCENT_FLOAT = "melee_atk_percent";
        public const string KEY_RANGED_ATK_PERCENT_FLOAT = "ranged_atk_percent";
        public const string KEY_ARMOR_PERCENT_FLOAT = "armor_percent";
        public const string KEY_MAGIC_DAMAGE_RESISTANCE_PERCENT = "magic_damage_resistance_percent";
        public const string KEY_MAGICAL_DAMAGE_BARRIER_PERCENT = "magical_damage_barrier_percent";
        public const string KEY_DAMAGE_BLOCK_PERCENT = "damage_block_percent";
        public const string KEY_DAMAGE_BARRIER_PERCENT = "damage_barrier_percent";

        public const string KEY_CAPACITY = "capacity";

        public const string FURY_INT = "fury";
        public const string ELITE_INT = "elite";
    }
    #endregion
}
