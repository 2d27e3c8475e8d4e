/// <summary>
/// A buff or debuff sitting on a unit. UnitV2 sums each value hook over its effects; the battle
/// updates and notifies every running effect and releases it once isFinished.
/// </summary>
[System.Serializable]
public class SkillEffect
{
    public UnitV2 unit;
    public bool isFinished;

    public static T spawn<T>() where T : SkillEffect, new()
    {
        return SkillEffectPool.getIns().obtain<T>();
    }

    /// <summary>
    /// Leaves the unit and the battle lists and goes back to the pool.
    /// </summary>
    public virtual void release()
    {
        if (this.unit != null)
        {
            this.unit.removeSkillEffect(this);
        }
        this.unit = null;
        this.isFinished = false;
        SkillEffectPool.getIns().release(this);
    }

    public virtual void UpdateMe()
    {
    }

    public virtual void notifyRound()
    {
    }

    public virtual void notifyTurn(TurnObject turnObject)
    {
    }

    #region values
    public virtual float addArmor(UnitV2 unit)
    {
        return 0;
    }

    public virtual float addDamageBarrier(UnitV2 unit)
    {
        return 0;
    }

    public virtual float addMagicalResistance()
    {
        return 0;
    }

    /// <summary>
    /// Chance (0..1) that an attack made by the unit carrying this effect misses.
    /// </summary>
    public virtual float addMissChance(UnitV2 fromUnit)
    {
        return 0;
    }

    public virtual float public_amplifyingIncomingDamage(UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        return 0;
    }

    public virtual float public_amplifyingOutgoingDamage(UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        return 0;
    }

    public virtual float public_reducingIncomingDamage(UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        return 0;
    }

    public virtual float public_reducingOutgoingDamage(UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        return 0;
    }
    #endregion
}
