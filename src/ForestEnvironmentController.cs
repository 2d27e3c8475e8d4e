/*
 * In rain, replaces the base per-round fury bonus with the rain value from round 2 on; under any
 * other condition it behaves like the base.
 */
using UnityEngine;

public class ForestEnvironmentController : EnvironmentController
{
    /// <summary>
    /// The default is overwritten in init.
    /// </summary>
    private float addedFuryToAllhero = -0.5f;

    public override void init()
    {
        base.init();

        addedFuryToAllhero = BattleConstant.getFloat("Rain Fury Bonus");
    }

    public override void notifyRound()
    {
        // A positive value is logged as an error but still applied.
        if (addedFuryToAllhero > 0)
        {
            Debug.LogError(string.Format("ForestEnvironmentController - this.addedFuryToAllhero({0}) > 0f.", addedFuryToAllhero));
        }
        if (battleController.battleRoundCount > 1)
        {
            if (battleCondition == BattleCondition.Rain)
            {
                FuryController.getIns().addFuryToAll(addedFuryToAllhero);
            }
            else
            {
                base.notifyRound();
            }
        }
    }
}
