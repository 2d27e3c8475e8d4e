/// <summary>
/// Ranged skill of a skirmisher that aims at targets: the attack animation plays on runSkill and
/// subclasses count hitCooldown in fixed 0.032 steps until availableForFire.
/// </summary>
public class SkirmisherTargetBaseSkill : Skill
{
    protected float hitCooldown;
    protected bool availableForFire;

    public override void init()
    {
        base.init();
        this.attackType = AttackType.Ranged;
    }

    public override void runSkill()
    {
        base.runSkill();
        this.hitCooldown = 0;
        this.availableForFire = false;
        this.playATKAnim();
    }

    public override void forceEndSkill()
    {
        base.forceEndSkill();
        this.hitCooldown = 0;
        this.availableForFire = false;
    }

    protected virtual void playATKAnim()
    {
        this.unit.playAttackAnim(UnitV2AnimState.AttackAnim);
    }

    /// <summary>
    /// Stops aiming, goes back to stand and ends the skill's part of the turn.
    /// </summary>
    protected void notifyOutOfSkillInTurn0()
    {
        this.hitCooldown = 0;
        this.availableForFire = false;
        this.unit.playIdleAnim();
        this.notifyOutOfSkillInTurn();
    }
}
