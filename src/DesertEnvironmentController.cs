/*
 * Under a sandstorm, gives every Skirmisher and Supporter on both sides a DesertIncreaseMissChance
 * effect when the first turn starts. The chance is read from battle constants in init, and the
 * spawned effects are kept in unitEffects.
 */
using System.Collections.Generic;
using UnityEngine;

public class DesertEnvironmentController : EnvironmentController
{
    [Header("Danh sách này lưu lại để có thể làm gì đó trong battle.")]
    public List<SkillEffect> unitEffects = new List<SkillEffect>();

    private float skirmiserNSupporterMissChance;
    private int i;
    private DesertIncreaseMissChance temp;

    public override void init()
    {
        base.init();

        // Read only here, so init must run before StartFisrtTurn or the effects would carry 0.
        skirmiserNSupporterMissChance = BattleConstant.getFloat("Sandstorm Miss Chance");
    }

    private bool isEffectUnit(UnitV2 unit)
    {
        return unit.armyType == ArmyType.Skirmisher || unit.armyType == ArmyType.Supporter;
    }

    public override void StartFisrtTurn()
    {
        base.StartFisrtTurn();

        // Other conditions add nothing beyond the base behaviour.
        if (battleCondition == BattleCondition.SandStorm)
        {
            for (i = 0; i < battleController.leftUnits.Count; i++)
            {
                setSkillEffect(battleController.leftUnits[i]);
            }
            for (i = 0; i < battleController.rightUnits.Count; i++)
            {
                setSkillEffect(battleController.rightUnits[i]);
            }
        }
    }

    /// <summary>
    /// Other army types are skipped, and each eligible unit gets its own effect instance.
    /// </summary>
    private void setSkillEffect(UnitV2 unit)
    {
        if (isEffectUnit(unit))
        {
            temp = SkillEffect.spawn<DesertIncreaseMissChance>();
            temp.missChance = skirmiserNSupporterMissChance;
            unit.addSkillEffect(temp);
            unitEffects.Add(temp);
        }
    }
}
