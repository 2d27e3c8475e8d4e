/*
 * Runs a fury skill that waits through an aim delay, marks every living non-building enemy with an
 * effect, and then deals damage scaled by the unit's whole fury to each target. runSkill resets
 * the per-cast state and starts the skill only when the unit has at least 1 fury. FixedUpdateMe
 * advances in fixed 0.032 steps: it first counts up to the fire moment, where it gathers targets,
 * centres the camera and spawns effects, and then spends fury and damages the targets. The skill
 * ends through notifyOutOfSkillInTurn0 when fury is below 1, when no targets are found, or once
 * countHitTarget reaches the target count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X.Entities.Data;

public class Skirmisher_303_Fury : SkirmisherTargetBaseSkill
{
    /// <summary>
    /// Counted in 0.032 steps, so about 41 updates (41 × 0.032 = 1.312) pass before
    /// availableForFire is cleared.
    /// </summary>
    private float delayEffectDam = 1.3f;

    private List<UnitV2> targetList = new List<UnitV2>();
    private float reducingDamRate;
    private int countHitTarget;

    private float delayEffectDamCooldown;

    private bool availableEffectDam;

    private BattleTurnController battleController
    {
        get { return BattleTurnController.getIns(); }
    }

    public override void init()
    {
        base.init();

        skillType = SkillType.Fury;
        attackType = AttackType.Ranged;
    }

    public override void setUnitData(ISFSObject unitData)
    {
        base.setUnitData(unitData);
        // Read once per setUnitData call, so a later change in the battle constants does not
        // affect this skill until unit data is set again.
        reducingDamRate = MasterDataController.instance.battleConstant.hero303FuryArrowDamageRate;
    }

    public override void runSkill()
    {
        hitCooldown = 0;
        availableForFire = false;
        countHitTarget = 0;
        delayEffectDamCooldown = 0;
        availableEffectDam = false;
        // Fury is truncated to an int, so 0.9 fury counts as 0 and ends the skill at once.
        int currentFury = (int)unit.getFury();
        if (currentFury >= 1)
        {
            FurySkillShowingController.show0(unit, false);
            Invoke("endShow", 1.2f);
            base.runSkill();
        }
        else
        {
            notifyOutOfSkillInTurn0();
        }
    }

    public override bool isHaveFurySkill()
    {
        return unit.getFury() >= 1;
    }

    protected override void playATKAnim()
    {
        unit.playAimAnim(UnitV2AnimState.AttackSkillAnim);
    }

    public override void FixedUpdateMe()
    {
        if (isInSkill && isHaveFurySkill() && !availableForFire)
        {
            hitCooldown += 0.032f;
            // The threshold of 1.1648 is reached on the 37th step of 0.032, since 36 steps give
            // only 1.152.
            if (hitCooldown >= 1.1648f)
            {
                hitCooldown = 0;
                availableForFire = true;
                getTargetList();
                if (targetList.Count > 0)
                {
                    availableEffectDam = true;
                    // moveCamera2CenterTarget indexes into the list, so it is called only after
                    // the check above confirms targets exist.
                    moveCamera2CenterTarget();
                    for (int i = 0; i < targetList.Count; i++)
                    {
                        applyEffect2Target(targetList[i]);
                    }
                }
                else
                {
                    notifyOutOfSkillInTurn0();
                }
            }
        }
        else if (isInSkill && isHaveFurySkill() && availableEffectDam)
        {
            delayEffectDamCooldown += 0.032f;
            if (delayEffectDamCooldown >= delayEffectDam)
            {
                delayEffectDamCooldown = 0;
                availableForFire = false;
            }

            int currentFury = (int)unit.getFury();
            // The whole integer fury is spent, and that same amount multiplies the damage to every
            // target in this update.
            unit.useFury(currentFury);

            for (int i = 0; i < targetList.Count; i++)
            {
                applyEffectDame2Target(targetList[i], currentFury);
            }
        }
        else
        {
            base.FixedUpdateMe();
        }
    }

    private void endShow()
    {
        FurySkillShowingController.endShow0(unit);
    }

    private void moveCamera2CenterTarget()
    {
        // Integer division picks the middle target, or the upper of the two middle ones: 5 targets
        // give index 2, and 4 targets also give index 2.
        int halfCount = targetList.Count / 2;
        var target = targetList[halfCount];
        BattleCameraController.getIns().moveCameraToNewPlace(unit, 0.7f,
            target.myTransform.position.x);
    }

    private void applyEffect2Target(UnitV2 target)
    {
        if (target.isGate())
        {
            return;
        }
        BaseFX fx = battleController.fxSpawnController.spawn(FXType.MagicThorn);
        fx.myTransform.position = target.myTransform.position;
        SoundEffectController.spawn0(SoundType.Thunder, false);
    }

    private void applyEffectDame2Target(UnitV2 target, int fury)
    {
        if (target.isGate())
        {
            return;
        }
        // For example, a base damage of 200 with a rate of 0.5 and a fury of 3 gives 300.
        float damage = getCurrentDamage(target) * reducingDamRate * fury;
        DamageEffect damageEffect = DamageCalculator.getIns().makeDamage(damage
            , UnityType.Magic, target, unit, AttackType.Ranged, false);
        damageEffect.ignoreFury = false;
        // Only non-gate targets reach this count, and the skill ends when the count equals the
        // full size of the target list.
        countHitTarget++;

        if (countHitTarget == targetList.Count)
        {
            notifyOutOfSkillInTurn0();
        }
    }

    private void getTargetList()
    {
        targetList.Clear();
        List<UnitV2> enemies = battleTurnController.getAliveEnemy(unit, true);
        for (int i = 0; i < enemies.Count; i++)
        {
            // Buildings are skipped, so the list holds only the non-building enemies returned by
            // getAliveEnemy.
            if (enemies[i].isBuilding()) continue;
            targetList.Add(enemies[i]);
        }
    }
}
