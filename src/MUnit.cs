/*
 * Wraps one unit-level row from master data and reads its stats by the key names in Params. The
 * required stats call GetInt directly, while type, magic resistance, magic barrier and damage
 * block fall back to 0 when their key is absent, so rows without those keys still read.
 */
using Sfs2X.Entities.Data;

/// <summary>
/// Unit (or gate/tower) row of one level, with the keys the battle code reads from the same rows.
/// </summary>
public class MUnit {
	/// <summary>
	/// Only the reference is kept; each getter reads the row when called, so later changes to the
	/// object show up.
	/// </summary>
	public MUnit(ISFSObject unit)
	{
		this.unit = unit;
	}

	public ISFSObject unit {get; private set;}

	public int level { get { return unit.GetInt(Params.KEY_LEVEL_INT); } }
	public int upCost { get { return unit.GetInt(Params.KEY_UP_COST_INT); } }
	public int upTime { get { return unit.GetInt(Params.KEY_UP_TIME_INT); } }
	public int xp { get { return unit.GetInt(Params.KEY_MORE_XP_INT); } }
	public int hp { get { return unit.GetInt(Params.KEY_HP_INT); } }
	public int armor { get { return unit.GetInt(Params.KEY_ARMOR_INT); } }
	public int meleeAtk { get { return unit.GetInt(Params.KEY_MELEE_ATK_INT); } }
	public int rangedAtk { get { return unit.GetInt(Params.KEY_RANGED_ATK_INT); } }
	public int unitSize { get { return unit.GetInt(Params.KEY_UNIT_SIZE_INT); } }
	/// <summary> 0 physical, 1 magic, 2 physical attack with magic armor. </summary>
	public int physicMagicType { get { return unit.ContainsKey(Params.KEY_TYPE_INT) ? unit.GetInt(Params.KEY_TYPE_INT) : 0; } }
	/// <summary>
	/// Read as a float, unlike the other stats; the suffix of each Params key tells which getter
	/// reads it.
	/// </summary>
	public float magicDamageResistance { get { return unit.ContainsKey(Params.KEY_MAGIC_DAMAGE_RESISTANCE_FLOAT) ? unit.GetFloat(Params.KEY_MAGIC_DAMAGE_RESISTANCE_FLOAT) : 0; } }
	public int magicDamageBarrier { get { return unit.ContainsKey(Params.KEY_MAGIC_DAMAGE_BARRIER_INT) ? unit.GetInt(Params.KEY_MAGIC_DAMAGE_BARRIER_INT) : 0; } }
	public int damageBlock { get { return unit.ContainsKey(Params.KEY_DAMAGE_BLOCK_INT) ? unit.GetInt(Params.KEY_DAMAGE_BLOCK_INT) : 0; } }

	/// <summary>
	/// Key names exactly as they appear in a row, e.g. KEY_HP_INT is "hp" and is read with GetInt.
	/// </summary>
	public class Params
	{
		public const string KEY_LEVEL_INT = "lv";
		public const string KEY_UP_COST_INT = "up_cost";
		public const string KEY_UP_TIME_INT = "up_time";
		public const string KEY_MORE_XP_INT = "xp";
		public const string KEY_HP_INT = "hp";
		public const string KEY_ARMOR_INT = "armor";
		public const string KEY_MELEE_ATK_INT = "melee_atk";
		public const string KEY_RANGED_ATK_INT = "ranged_atk";
		public const string KEY_UNIT_SIZE_INT = "unit_size";
		public const string KEY_TYPE_INT = "type";
		public const string KEY_MAGIC_DAMAGE_RESISTANCE_FLOAT = "magic_damage_resistance";
		public const string KEY_MAGIC_DAMAGE_BARRIER_INT = "magic_damage_barrier";
		public const string KEY_DAMAGE_BLOCK_INT = "damage_block";
	}
}
