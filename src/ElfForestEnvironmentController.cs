/*
 * Under fireflies, adds the configured fury bonus to all units each round from the second round
 * on, on top of the base round fury.
 */
using UnityEngine;

public class ElfForestEnvironmentController : EnvironmentController
{
    private float addedFuryPoint;

    public override void init()
    {
        base.init();

        addedFuryPoint = BattleConstant.getFloat("Firefly Fury Bonus");
    }

    public override void notifyRound()
    {
        base.notifyRound();
        if (battleCondition == BattleCondition.FireFly)
        {
            if (battleController.battleRoundCount > 1)
            {
                FuryController.getIns().addFuryToAll(addedFuryPoint);
            }
        }
    }
}
