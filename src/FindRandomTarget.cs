/*
 * Picks enemies at random from the opposing side's list. That list is built from the controller's
 * unit lists without a trailing tower and is rebuilt when units are added.
 */
using System;
using System.Collections.Generic;

public class FindRandomTarget : BaseFindTarget
{
    public FindRandomTarget()
    {
        this.findTargetType = FindTargetType.FindRandomTarget;
    }

    public override void init(BattleTurnController battleController)
    {
        this.battleController = battleController;
        setListWithoutTower(ref leftUnits, this.battleController.leftUnits);
        setListWithoutTower(ref rightUnits, this.battleController.rightUnits);
    }

    /// <summary>
    /// Support addMore hero when cheat.
    /// </summary>
    public override void battleAddMoreUnits(UnitSide unitSide)
    {
        setListWithoutTower(ref leftUnits, battleController.leftUnits);
        setListWithoutTower(ref rightUnits, battleController.rightUnits);
    }

    #region FIND METHODS
    /// <summary>
    /// Shared scratch fields that every call overwrites.
    /// </summary>
    private List<UnitV2> enemyList;
    private int index;

    public override void findTarget(UnitV2 unit, ref UnitV2 target)
    {
        if (unit.unitSide == UnitSide.Left)
        {
            enemyList = rightUnits;
        }
        else
        {
            enemyList = leftUnits;
        }

        // An empty enemy list leaves target as it was.
        if (enemyList.Count > 0)
        {
            index = battleAdapter.randomAdapter.random(0, enemyList.Count);
            target = enemyList[index];
        }
    }

    public override void findTarget(UnitV2 unit, ref List<UnitV2> targetList, int noTarget)
    {
        targetList.Clear();
        if (unit.unitSide == UnitSide.Left)
        {
            enemyList = rightUnits;
        }
        else
        {
            enemyList = leftUnits;
        }

        // Draws are independent, so the same enemy can appear several times. The result holds
        // noTarget entries whenever any enemy exists and stays empty when none does.
        if (enemyList.Count > 0)
        {
            for (int i = 0; i < noTarget; i++)
            {
                index = battleAdapter.randomAdapter.random(0, enemyList.Count);
                targetList.Add(enemyList[index]);
            }
        }
    }
    #endregion
}
