using System.Collections.Generic;

/// <summary>
/// One hit waiting in BattleTurnController.damageEffectList. The damage is final (DamageCalculator
/// has applied every modifier); effectDamage lands it on the target and hands out the fury.
/// </summary>
public class DamageEffect
{
    private static Stack<DamageEffect> pool = new Stack<DamageEffect>();

    public float damage;
    public UnitV2 targetUnit;
    public UnitV2 fromUnit;
    public UnityType damageType;
    public AttackType attackType;
    public bool isMiss;
    public bool ignoreFury;
    public bool createHitFX;
    public bool createShakeFX;
    public bool createFadeColorFX;

    public static DamageEffect spawn()
    {
        DamageEffect effect = pool.Count > 0 ? pool.Pop() : new DamageEffect();
        effect.damage = 0;
        effect.targetUnit = null;
        effect.fromUnit = null;
        effect.damageType = UnityType.Physic;
        effect.attackType = AttackType.Melee;
        effect.isMiss = false;
        effect.ignoreFury = false;
        effect.createHitFX = true;
        effect.createShakeFX = true;
        effect.createFadeColorFX = true;
        return effect;
    }

    /// <summary>
    /// A target already dead takes nothing. A miss only shows and lets the target evade. Otherwise
    /// the target's skills see the hit first (and may change damage), then health takes it.
    /// </summary>
    public void effectDamage()
    {
        if (this.targetUnit == null || this.targetUnit.isDie())
        {
            return;
        }

        if (this.isMiss)
        {
            this.targetUnit.addFX(FXType.Miss);
            this.targetUnit.evade(this.fromUnit, this.targetUnit);
            return;
        }

        this.targetUnit.onGetDamage(this);
        this.targetUnit.onGetDamage(this.damage);

        if (this.createHitFX)
        {
            this.targetUnit.addFX(FXType.HitDamage);
        }

        if (this.fromUnit != null)
        {
            this.fromUnit.onMakeDamageByMe(this);
        }

        if (!this.ignoreFury && this.damage > 0)
        {
            FuryController.getIns().onDamage(this.fromUnit, this.targetUnit, this.damage, this.targetUnit.isDie());
        }
    }

    public void release()
    {
        this.targetUnit = null;
        this.fromUnit = null;
        pool.Push(this);
    }
}
