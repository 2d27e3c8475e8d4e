/*
 * Maps each unit attribute to a language adapter and returns that adapter's text as the
 * attribute's display name. The enum below defines the attributes, and the dictionary holds an
 * entry for every one of its members.
 */
using System.Collections.Generic;

/// <summary>
/// Utility class.
/// </summary>
public class UnitAttributeNameResolver
{
    /// <summary>
    /// Physical and magic variants of melee and ranged attack share the same adapter type, so each
    /// pair shows the same name.
    /// </summary>
    public static Dictionary<UnitAttribute, BaseLanguageAdapter> attributeNameDic = new Dictionary<UnitAttribute, BaseLanguageAdapter>()
    {
        { UnitAttribute.PHYSIC_MELEE, new MeleeATKLanguage() },
        { UnitAttribute.PHYSIC_RANGED, new RangedATKLanguage() },
        { UnitAttribute.PHYSIC_ARMOR, new ArmorLanguage() },
        { UnitAttribute.MAGIC_MELEE, new MeleeATKLanguage() },
        { UnitAttribute.MAGIC_RANGED, new RangedATKLanguage() },
        { UnitAttribute.MAGIC_ARMOR, new MagicArmorLanguage() },
        { UnitAttribute.UNIT_SIZE, new SizeLanguage() },
        { UnitAttribute.UNIT_HEALTH, new HealthLanguage() },
        { UnitAttribute.REFLECT_DAMGE_RATE, new Left4GateInfoMelee() },
        { UnitAttribute.EFFECT_RANGE, new EffectRangeInfo() },
        { UnitAttribute.STRIKE_PER_ROUND, new StrikePerRoundInfo() },
        { UnitAttribute.ICE_SHARDS, new TotalIceShardsInfo() },
        { UnitAttribute.HEALTH_BONUS, new HealthBonusLanguage() },
        { UnitAttribute.REDUCE_BATTLE_COST_RATE, new ReduceRateLanguage() },
        { UnitAttribute.MORE_XP, new NoteInfoEXP() }
    }; // The dictionary for text attribute name of a unit.

    public static string resolve(UnitAttribute unitAttribute)
    {
        // Because every enum member has an entry, the empty-string fallback only applies to values
        // cast from integers outside the enum.
        if (attributeNameDic.ContainsKey(unitAttribute))
        {
            return attributeNameDic[unitAttribute].getText();
        }

        return string.Empty;
    }
}

/// <summary>
/// A DataType for attribute value of any unit.
/// </summary>
public enum UnitAttribute
{
	/// <summary>
	/// Members take implicit values 0 to 14 in declaration order, so inserting or reordering
	/// members changes the integer each name stands for.
	/// </summary>
	PHYSIC_RANGED,
	PHYSIC_MELEE,
	PHYSIC_ARMOR,

	MAGIC_RANGED,
	MAGIC_MELEE,
	MAGIC_ARMOR,

	UNIT_SIZE,
	UNIT_HEALTH,

	REFLECT_DAMGE_RATE,
	EFFECT_RANGE,
	STRIKE_PER_ROUND,
	ICE_SHARDS,
	HEALTH_BONUS,
	REDUCE_BATTLE_COST_RATE,
	MORE_XP,
}
