/*
 * Under snow, attaches a WinterReduceOutDamage effect to every non-building unit on both sides at
 * the first turn, using the rate loaded in init. The spawned effects are kept in skillEffects.
 */
using System.Collections.Generic;
using UnityEngine;

public class WinterEnvironmentController : EnvironmentController
{
    /// <summary>
    /// The serialized 0.25 is replaced by the "Snow Attack Down" constant in init.
    /// </summary>
    [SerializeField] private float reduceMeleeOutDamageRate = 0.25f;
    [SerializeField] public List<SkillEffect> skillEffects = new List<SkillEffect>();

    #region methods
    public override void init()
    {
        base.init();

        reduceMeleeOutDamageRate = BattleConstant.getFloat("Snow Attack Down");
    }

    public override void StartFisrtTurn()
    {
        base.StartFisrtTurn();

        if (battleCondition == BattleCondition.Snow)
        {
            var i = 0;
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

    private void setSkillEffect(UnitV2 unit)
    {
        // Buildings get nothing; every other unit gets its own effect instance.
        if (unit.armyType != ArmyType.Building)
        {
            WinterReduceOutDamage skillEff = SkillEffect.spawn<WinterReduceOutDamage>();
            skillEff.reduceMeleeOutgoingDamageRate = reduceMeleeOutDamageRate;
            unit.addSkillEffect(skillEff);
            skillEffects.Add(skillEff);
        }
    }
    #endregion methods
}
