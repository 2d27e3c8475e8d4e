using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// Base of every unit skill. UnitV2 drives it: runSkill on its turn, the update hooks every frame,
/// and the battle events. A skill ends its part of the turn with notifyOutOfSkillInTurn.
/// </summary>
public class Skill : MonoBehaviour
{
    [HideInInspector]
    public UnitV2 unit;
    public SkillType skillType;
    public AttackType attackType;
    [Header("Đang chạy skill trong turn.")]
    public bool isInSkill;

    protected BattleTurnController battleTurnController
    {
        get { return BattleTurnController.getIns(); }
    }

    protected IBattleAdapter battleAdapter
    {
        get { return battleTurnController.battleDataAdapter; }
    }

    public virtual void init()
    {
        this.isInSkill = false;
    }

    public virtual void setUnitData(ISFSObject unitData)
    {
    }

    public virtual void runSkill()
    {
        this.isInSkill = true;
    }

    public virtual void forceEndSkill()
    {
        this.isInSkill = false;
    }

    public virtual void findTarget()
    {
    }

    #region update
    public virtual void FixedUpdatePosition()
    {
    }

    public virtual void FixedUpdateMe()
    {
    }

    public virtual void UpdatePosition()
    {
    }

    public virtual void UpdateMe()
    {
    }
    #endregion

    #region flow
    public virtual void loadRequiredResources()
    {
    }

    public virtual void postLoadRequiredResources()
    {
    }

    public virtual void onBattlePreStart()
    {
    }

    public virtual void onBattleStart()
    {
    }
    #endregion

    #region battle events
    /// <summary>
    /// The infantry time limit is over: an infantry unit's attack still running ends its part of the turn.
    /// </summary>
    public virtual void battleNotifyEndInfantryTurn()
    {
        if (this.isInSkill && this.unit.armyType == ArmyType.Infantry && this.unit.currentATKSkill.Contains(this))
        {
            this.notifyOutOfSkillInTurn();
        }
    }

    public virtual void battleNotifyUnitDie(UnitV2 deathUnit)
    {
    }

    public virtual void notifyOutOfDamageBarrier()
    {
    }

    /// <summary>
    /// A unit that dies during its own attack still reports, so the turn can end.
    /// </summary>
    public virtual void onDie(UnitV2 deathUnit)
    {
        if (this.isInSkill && this.unit.currentATKSkill.Contains(this))
        {
            this.notifyOutOfSkillInTurn();
        }
    }

    public virtual void onGetDamage(DamageEffect damageEffect)
    {
    }

    public virtual void onMakeDamageByMe(DamageEffect damageEffect)
    {
    }

    public virtual void onFuryChanged()
    {
    }

    public virtual void evade(UnitV2 fromUnit, UnitV2 targetUnit)
    {
    }

    public virtual bool isHaveFurySkill()
    {
        return false;
    }

    public virtual void onProjectileFinished(Projectile projectile)
    {
        this.notifyOutOfSkillInTurn();
    }

    public virtual void animatorAttackCallBackEventInSkill(int unitAnim)
    {
    }

    public virtual void animatorAttackCallBackEventForSound(int unitAnim)
    {
    }
    #endregion

    #region damage
    /// <summary>
    /// Ranged or melee attack of the unit by this skill's attack type, spread by "Damage Random
    /// Range" (a fraction, e.g. 0.1 gives 90% to 110%) drawn from the battle's random adapter.
    /// </summary>
    protected float getCurrentDamage()
    {
        float damage = this.attackType == AttackType.Ranged ? this.unit.getRangedDamage() : this.unit.getMeleeDamage();
        float range = BattleConstant.getFloat(BattleConstant.Damage_Random_Range);
        return damage * (1 + this.battleAdapter.randomAdapter.random(-range, range));
    }

    protected float getCurrentDamage(UnitV2 target)
    {
        return this.getCurrentDamage();
    }
    #endregion

    #region notify
    /// <summary>
    /// Ends this skill's part of the turn; the unit reports out of skill once all its attack skills did.
    /// </summary>
    protected void notifyOutOfSkillInTurn()
    {
        this.isInSkill = false;
        this.unit.onSkillCompleted(this);
    }

    protected void notifyOutOfTargetInTurn()
    {
        this.notifyOutOfSkillInTurn();
    }
    #endregion
}
