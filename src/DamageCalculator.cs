using UnityEngine;

/// <summary>
/// Turns a raw attack into a queued DamageEffect. Order: miss roll, skill effect amplify/reduce,
/// then the target's defence by damage kind (Physic: armor, then the physic shield; Magic: magical
/// resistance, then the magic shield; Pure: nothing).
/// </summary>
public class DamageCalculator
{
    private static DamageCalculator ins;

    public static DamageCalculator getIns()
    {
        if (ins == null)
        {
            ins = new DamageCalculator();
        }
        return ins;
    }

    private BattleTurnController battleController
    {
        get { return BattleTurnController.getIns(); }
    }

    /// <summary>
    /// fromUnit is null for spells. The effect is queued on the battle and also returned, so the
    /// caller may still adjust it before the fixed step applies it.
    /// </summary>
    public DamageEffect makeDamage(float damage, UnityType damageType, UnitV2 target, UnitV2 fromUnit, AttackType atkType, bool canMiss)
    {
        DamageEffect effect = DamageEffect.spawn();
        effect.targetUnit = target;
        effect.fromUnit = fromUnit;
        effect.damageType = damageType;
        effect.attackType = atkType;

        if (canMiss && fromUnit != null)
        {
            float missChance = this.getMissChance(fromUnit);
            // Rolled only when a miss is possible, so battles without one draw nothing here.
            if (missChance > 0)
            {
                effect.isMiss = this.battleController.battleDataAdapter.randomAdapter.random(0f, 1f) < missChance;
            }
        }

        if (!effect.isMiss)
        {
            effect.damage = this.calculate(damage, damageType, target, fromUnit, atkType);
        }

        this.battleController.cacheDamageEffect(effect);
        return effect;
    }

    private float getMissChance(UnitV2 fromUnit)
    {
        float chance = 0;
        for (int i = 0; i < fromUnit.skillEffectList.Count; i++)
        {
            chance += fromUnit.skillEffectList[i].addMissChance(fromUnit);
        }
        return chance;
    }

    /// <summary>
    /// Example, Physic: 100 with +20% amplify and 25% reduce gives 90; armor 50 divides by
    /// 1 + 0.006 * 50 = 1.3 (the same effective-HP factor as UnitV2.getPower), giving 69.2.
    /// </summary>
    private float calculate(float damage, UnityType damageType, UnitV2 target, UnitV2 fromUnit, AttackType atkType)
    {
        float amplify = target.getAmplifyingIncomingDamage(fromUnit, target, damageType, atkType);
        float reduce = target.getReducingIncomingDamage(fromUnit, target, damageType, atkType);
        if (fromUnit != null)
        {
            amplify += fromUnit.getAmplifyingOutgoingDamage(fromUnit, target, damageType, atkType);
            reduce += fromUnit.getReducingOutgoingDamage(fromUnit, target, damageType, atkType);
        }
        damage *= (1 + amplify) * Mathf.Clamp01(1 - reduce);

        float absorbed;
        if (damageType == UnityType.Physic)
        {
            damage /= 1 + 0.006f * Mathf.Max(0, target.getArmor());
            if (target.getDamBlock() > 0)
            {
                absorbed = Mathf.Min(damage, target.getDamBlock());
                target.onGetPhysicShieldDamage(absorbed);
                damage -= absorbed;
            }
        }
        else if (damageType == UnityType.Magic)
        {
            damage *= 1 - target.getMagicalResistance();
            if (target.getMagicalDamBarrier() > 0)
            {
                absorbed = Mathf.Min(damage, target.getMagicalDamBarrier());
                target.onGetMagicShieldDamage(absorbed);
                damage -= absorbed;
            }
        }

        return Mathf.Max(0, damage);
    }
}
