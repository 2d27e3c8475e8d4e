using UnityEngine;

/// <summary>
/// The close-combat skill of a unit prefab; the home scene strips it from the units it shows.
/// On its turn the unit strikes the enemy FindLeastHPTarget gives it, once, after hitCooldown.
/// </summary>
public class MeleeSkill : Skill
{
    [Header("GameDesign. Thời gian từ lúc ra đòn đến lúc trúng.")]
    public float hitCooldown = 0.5f;
    private float hitCount;
    private UnitV2 target;

    public override void init()
    {
        base.init();
        skillType = SkillType.ATK;
        attackType = AttackType.Melee;
    }

    public override void runSkill()
    {
        base.runSkill();
        hitCount = 0;
        findTarget();
        unit.playAnim(UnitV2AnimState.Attack.ToString());
    }

    public override void findTarget()
    {
        target = null;
        FindTargetController.getIns().findLeastHPTarget.findTarget(unit, ref target);
    }

    /// <summary>
    /// Counts 0.032 per fixed step like the other skills; the hit is queued, then the turn part ends.
    /// </summary>
    public override void FixedUpdateMe()
    {
        if (!isInSkill)
        {
            return;
        }
        hitCount += 0.032f;
        if (hitCount < hitCooldown)
        {
            return;
        }
        if (target == null || target.isDie())
        {
            notifyOutOfTargetInTurn();
            return;
        }
        DamageCalculator.getIns().makeDamage(getCurrentDamage(target), unit.unitType, target, unit, attackType, true);
        notifyOutOfSkillInTurn();
    }
}
