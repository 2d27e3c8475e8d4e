using UnityEngine;

/// <summary>
/// A shot in flight. The battle updates it while it is in projectileList (fire adds it, release
/// removes it); subclasses move it and call makeDamage and the onHit/onMiss/onBlockByGate hooks.
/// </summary>
public class Projectile : MonoBehaviour
{
    [Header("Skill bắn ra projectile này.")]
    public Skill fromSkill;
    public UnitSide fromSide;
    public Vector3 fromPoint;
    public Vector3 toPoint;
    public float speed;
    public float projectileDamage;
    public float delayTime;
    public UnityType damageType;
    public bool isHitTarget;

    [Header("Dùng để optimize code.")]
    public Transform myTransform;
    public Animator animator;
    public ProjectileAnimState currentAnimatorState;

    [HideInInspector]
    public bool available = true;

    protected BattleTurnController battleController
    {
        get { return BattleTurnController.getIns(); }
    }

    /// <summary>
    /// Puts the shot at fromPoint and into the battle.
    /// </summary>
    public void fire()
    {
        this.available = false;
        this.gameObject.SetActive(true);
        this.myTransform.position = this.fromPoint;
        this.battleController.battleAddProjectile(this);
    }

    public virtual void onStart()
    {
        this.isHitTarget = false;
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

    #region hit
    protected virtual void onHit()
    {
        if (this.animator != null)
        {
            this.currentAnimatorState = ProjectileAnimState.hit;
            this.animator.Play(ProjectileAnimState.hit.ToString());
        }
    }

    protected virtual void onMiss()
    {
    }

    protected virtual void onBlockByGate()
    {
        this.onHit();
    }

    /// <summary>
    /// Queues this shot's damage on the target, from the skill's unit and attack type; it can miss.
    /// </summary>
    public DamageEffect makeDamage(UnitV2 target)
    {
        return DamageCalculator.getIns().makeDamage(this.projectileDamage, this.damageType, target,
            this.fromSkill != null ? this.fromSkill.unit : null,
            this.fromSkill != null ? this.fromSkill.attackType : AttackType.Ranged, true);
    }

    /// <summary>
    /// Each unit crossed takes the rate off the remaining damage of that kind: 100 at 0.2 gives 80,
    /// then 64.
    /// </summary>
    public void reduceDamage(float rate, UnityType type)
    {
        if (this.damageType == type)
        {
            this.projectileDamage *= 1 - rate;
        }
    }
    #endregion

    /// <summary>
    /// Back to the pool; removeFromBattle also takes it out of the battle's projectile list.
    /// </summary>
    public void release(bool removeFromBattle)
    {
        if (removeFromBattle)
        {
            this.battleController.battleRemoveProjectile(this);
        }
        this.available = true;
        this.gameObject.SetActive(false);
    }

    public virtual void battleNotifyUnitDie(UnitV2 deathUnit)
    {
    }
}
