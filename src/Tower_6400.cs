using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tower skill that fires only on every requireNoTurn-th call of runSkill, sending one projectile
/// along a whole enemy row picked at random.
/// </summary>
public class Tower_6400 : Skill
{
    public float reduceDamagePerCross;
    public Transform bulletStartFrom;
    public float speed;
    /// <summary>
    /// Delay measured on the FixedUpdateMe accumulator: 60 / 25 = 2.4, so about 75 steps of 0.032
    /// pass before the shot.
    /// </summary>
    private float hitCooldown = 60.0f / 25;
    private bool availableForAttack = false;
    /// <summary>
    /// Counts up by 0.032 per FixedUpdateMe while a shot is pending, and is reset to zero both in
    /// runSkill and when the shot fires.
    /// </summary>
    private float availableForAttackFixUpdateCount = 0;
    [Header("Sau n turn thì mới cho xuất skill.")]
    public int requireNoTurn;
    /// <summary>
    /// Incremented by each runSkill; reaching requireNoTurn arms the shot, and FixedUpdateMe sets
    /// it back to 0 when it fires.
    /// </summary>
    public int turnCount;
    public List<UnitV2> enemyLayout;
    public List<UnitV2> enemy;
    
    public override void init()
    {
        base.init();
        attackType = AttackType.Ranged;
        skillType = SkillType.ATK;
    }

    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);

        reduceDamagePerCross = BattleConstant.getFloat("Tower Fire Reduce Per Cross");
        requireNoTurn = BattleConstant.getInt("Tower Fire Turn");
        speed = 40;
        turnCount = 0;
    }

    public override void runSkill()
    {
        base.runSkill();
        availableForAttack = false;
        availableForAttackFixUpdateCount = 0;
        // Example with requireNoTurn = 3: calls one and two end the turn at once, and call three
        // arms the shot.
        turnCount++;
        
        if (turnCount == requireNoTurn) {
            unit.playAnim(UnitV2AnimState.Attack.ToString());
            FurySkillShowingController.show0(unit, false);
            // The showing started above is closed by endShow one second later.
            Invoke("endShow", 1);
        }
        else
        {
            // Turns that do not fire end the skill here, so FixedUpdateMe stays idle for them.
            notifyOutOfSkillInTurn();
        }
       
    }

    void endShow()
    {
        FurySkillShowingController.endShow0(unit);
    }

    public List<UnitV2> targetList = new List<UnitV2>();

   
    private List<UnitV2> randomIndexList = new List<UnitV2>();
    public override void FixedUpdateMe()
    {
        // Runs only while a shot is armed and not yet fired; firing sets availableForAttack, so
        // each armed turn fires at most once.
        if (turnCount== requireNoTurn && availableForAttack == false)
        {
            availableForAttackFixUpdateCount += 0.032f;
            if (availableForAttackFixUpdateCount >= hitCooldown)
            {
                availableForAttack = true;
                availableForAttackFixUpdateCount = 0;
                // The turn counter is reset before targeting, so the next cycle starts again even
                // if no target is found.
                turnCount = 0;
                findTarget();
                if (targetList.Count <= 0)
                {
                    return;
                }
                Projectile6400 projectiles = (Projectile6400) ProjectileSpawnController.spawn(ProjectileSpawnController.Projectiles.Projectile6400);
                projectiles.fromSkill = this;
                projectiles.fromSide = unit.unitSide;
                // The first unit of the chosen row is the aim point, and the projectile reports
                // back through onProjectileFinished.
                projectiles.customFire(targetList, bulletStartFrom.position, targetList[0].myTransform.position, speed, getCurrentDamage(),
                    reduceDamagePerCross);
            }
        }
    }

    public override void findTarget()
    {
        enemyLayout = battleTurnController.leftLayoutUnits;
        if (enemyLayout.Count <=0)
        {
            notifyOutOfTargetInTurn();
            return;
        }

        randomIndexList.Clear();
        // Collects at most the first five layout units and stops at the first null, so later
        // entries are never considered.
        for (int j = 0; j < 5; j++)
        {
            if (enemyLayout.Count > j && enemyLayout[j] != null)
            {
                randomIndexList.Add(enemyLayout[j]);
            }
            else
            {
                break;
            }
        }

        if (randomIndexList.Count <= 0)
        {
            targetList.Clear();
            notifyOutOfTargetInTurn();
            return;
        }

        int i = battleAdapter.randomAdapter.random(0, randomIndexList.Count);
        targetList.Clear();
        // Only the row of the random pick matters; every left unit on that row becomes a target.
        int targetRow = randomIndexList[i].unitLocation.row;

        enemy = battleTurnController.leftUnits;
        if (enemy.Count <= 0)
        {
            notifyOutOfTargetInTurn();
            return;
        }
       
        for (int j = 0; j < enemy.Count; j++)
        {
            if (enemy[j].unitLocation.row == targetRow)
            {
                targetList.Add(enemy[j]);
            }
        }
        if (targetList.Count <= 0) {
            notifyOutOfTargetInTurn();
        }
    }

    public override void onProjectileFinished(Projectile projectile)
    {
        // The skill returns to idle and ends its turn only when the fired projectile reports it
        // has finished.
        unit.animator.Play(UnitV2AnimState.Idle.ToString());
        notifyOutOfSkillInTurn();
    }
}
