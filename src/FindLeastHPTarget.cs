/*
 * Targets enemies by current HP. At the start of every turn, both side lists are sorted lowest HP
 * first; they come from the controller's unit lists without a trailing tower. A single attacker
 * takes the enemy at its own rank among its side's current attackers, falling back to a random
 * enemy. Multi-target picks take the weakest enemies first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class FindLeastHPTarget : BaseFindTarget
{
    public class LeastHPComparableV2 : IComparer<UnitV2>
    {
        private static LeastHPComparableV2 ins;
        public static LeastHPComparableV2 getIns()
        {
            if (ins == null)
            {
                ins = new LeastHPComparableV2();
            }
            return ins;
        }
        /// <summary>
        /// Sorts ascending by getHP(). The order is refreshed only in onNewTurn, so HP lost during
        /// a turn does not reorder the list until the next turn.
        /// </summary>
        public int Compare(UnitV2 ox, UnitV2 oy)
        {
            if (ox.getHP() > oy.getHP())
            {
                return 1;
            }
            else if (ox.getHP() == oy.getHP())
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }

    public FindLeastHPTarget()
    {
        this.findTargetType = FindTargetType.FindLeastHPTarget;
    }

    /// <summary>
    /// Unlike the base class, builds the lists from leftUnits and rightUnits instead of the layout
    /// lists.
    /// </summary>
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

    public override void onNewTurn(TurnObject armyType)
    {
        leftUnits.Sort(LeastHPComparableV2.getIns());
        rightUnits.Sort(LeastHPComparableV2.getIns());
    }

    #region Support Search
    /// <summary>
    /// Scratch fields that every findTarget call overwrites.
    /// </summary>
    protected int indexOfMe;
    protected List<UnitV2> currentAtkList;
    protected List<UnitV2> currentEnemyList;
    #endregion
    #region FIND METHODS
    public override void findTarget(UnitV2 unit, ref UnitV2 target)
    {
        if (unit.unitSide == UnitSide.Left)
        {
            currentAtkList = battleController.currentLeftATKUnits;
            currentEnemyList = rightUnits;
        }
        else
        {
            currentAtkList = battleController.currentRightATKUnits;
            currentEnemyList = leftUnits;
        }
        // Pairs attackers with enemies by rank. With enemies sorted at [50, 80, 120] HP, the
        // attacker at index 1 among current attackers gets the 80 HP enemy.
        indexOfMe = currentAtkList.IndexOf(unit);
        if (indexOfMe < currentEnemyList.Count)
        {
            target = currentEnemyList[indexOfMe];
        }
        else if (currentEnemyList.Count > 0)
        {
            // Used when the attacker's rank is beyond the enemy count. With no enemies at all,
            // target is left unchanged.
            indexOfMe = battleAdapter.randomAdapter.random(0, currentEnemyList.Count);
            target = currentEnemyList[indexOfMe];
        }
    }
    public override void findTarget(UnitV2 unit, ref List<UnitV2> targetList, int noTarget)
    {
        targetList.Clear();
        if (unit.unitSide == UnitSide.Left)
        {
            currentAtkList = battleController.currentLeftATKUnits;
            currentEnemyList = rightUnits;
        }
        else
        {
            currentAtkList = battleController.currentRightATKUnits;
            currentEnemyList = leftUnits;
        }
        // Takes the first noTarget enemies, which are the lowest HP ones: for [A 50, B 80, C 120]
        // and noTarget 2 the result is A, B. When noTarget exceeds the count, all enemies are
        // returned, and zero or negative noTarget gives an empty list.
        if (noTarget > currentEnemyList.Count)
        {
            targetList.AddRange(currentEnemyList);
        }
        else
        {
            for (int i = 0; i < noTarget; i++)
            {
                targetList.Add(currentEnemyList[i]);
            }
        }
    }
    #endregion

}
