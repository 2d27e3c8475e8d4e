using UnityEngine;

/// <summary>
/// Arrow of a skirmisher, fired at targetUnit (toPoint its position): flies straight at speed per
/// second of 0.032 steps and hits on arrival. The target side's gate may draw it
/// (Gate_161.blockRate); a miss roll makes it miss.
/// </summary>
public class BaseSkirmisherProjectile : Projectile
{
    public UnitV2 targetUnit;

    public override void FixedUpdatePosition()
    {
        if (this.isHitTarget)
        {
            return;
        }
        this.myTransform.position = Vector3.MoveTowards(this.myTransform.position, this.toPoint, this.speed * 0.032f);
        if (this.myTransform.position == this.toPoint)
        {
            this.arrive();
        }
    }

    private void arrive()
    {
        this.isHitTarget = true;
        UnitV2 hitUnit = this.drawByGate();
        DamageEffect damageEffect = this.makeDamage(hitUnit);
        if (damageEffect.isMiss)
        {
            this.onMiss();
        }
        else if (hitUnit.isGate())
        {
            this.onBlockByGate();
        }
        else
        {
            this.onHit();
        }
        this.release(true);
        if (this.fromSkill != null)
        {
            this.fromSkill.onProjectileFinished(this);
        }
    }

    /// <summary>
    /// The living gate in front of the target takes the arrow instead with its skill's blockRate.
    /// </summary>
    private UnitV2 drawByGate()
    {
        UnitV2 gate = this.battleController.getGate(this.targetUnit.unitSide == UnitSide.Left
            ? this.battleController.leftUnits : this.battleController.rightUnits);
        if (gate == null || gate == this.targetUnit || gate.isDie())
        {
            return this.targetUnit;
        }
        for (int i = 0; i < gate.skills.Count; i++)
        {
            Gate_161 gateSkill = gate.skills[i] as Gate_161;
            if (gateSkill != null && this.battleController.battleDataAdapter.randomAdapter.random(0f, 1f) < gateSkill.blockRate)
            {
                return gate;
            }
        }
        return this.targetUnit;
    }

    /// <summary>
    /// A target dying in flight leaves the arrow to land where it was aimed and do nothing.
    /// </summary>
    public override void battleNotifyUnitDie(UnitV2 deathUnit)
    {
        if (deathUnit == this.targetUnit && !this.isHitTarget)
        {
            this.isHitTarget = true;
            this.onMiss();
            this.release(true);
            if (this.fromSkill != null)
            {
                this.fromSkill.onProjectileFinished(this);
            }
        }
    }
}
