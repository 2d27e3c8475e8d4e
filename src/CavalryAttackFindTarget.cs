/*
 * Picks cavalry targets by lines. Each side has a row controller that spreads its units over five
 * UnitLine slots at the start of every turn. A cavalry unit attacks the whole enemy line matching
 * its own line, falling back outward to the nearest non-empty line. onNewTurn must run before
 * findTarget in a turn, because the lines are filled there and findTarget expects the attacker to
 * sit in one of them. Deaths are removed both from the lines and from the shared side list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public class CavalryAttackFindTarget : BaseFindTarget
{
    [Serializable]
    public class CavalryRowController
    {
        /// <summary>
        /// Slot order is not lineId order: slots 0 to 4 hold lines constructed with 4, 2, 0, 1 and
        /// 3.
        /// </summary>
        public UnitLine[] unitLines;
        public List<UnitV2> currentTargetList;
        public UnitV2 firstUnit;
        public List<UnitV2> unitList = new List<UnitV2>();

        public CavalryRowController()
        {
            unitLines = new UnitLine[5];
            unitLines[0] = new UnitLine(4);
            unitLines[1] = new UnitLine(2);
            unitLines[2] = new UnitLine(0);
            unitLines[3] = new UnitLine(1);
            unitLines[4] = new UnitLine(3);
        }

        /// <summary>
        /// Needs a non-empty unitList, because the first unit is read into firstUnit before the
        /// lines are refilled.
        /// </summary>
        public void onNewTurn(TurnObject armyType)
        {
            firstUnit = unitList[0];
            for (int i = 0; i < unitLines.Length; i++)
            {
                unitLines[i].clear();
                unitLines[i].addUnitFromList(unitList);

                //Nếu unit đầu tiên là gates thì thêm lên hàng đầu => ngăn ko cho random rơi vào hàng đầu.
                if (firstUnit.isGate())
                {
                    unitLines[i].addGateToFront(firstUnit);
                }
            }
        }

        public void findTarget(int lineId, ref List<UnitV2> targetList)
        {
            var targetLine = 0;
            // Maps the attacker's lineId to a slot in this, the enemy, controller: 0→2, 1→3, 2→1,
            // 3→4, 4→0. Each target is the slot whose UnitLine was constructed with the same
            // number.
            if (lineId == 0)
            {
                targetLine = 2;
            }
            else if (lineId == 1)
            {
                targetLine = 3;
            }
            else if (lineId == 2)
            {
                targetLine = 1;
            }
            else if (lineId == 3)
            {
                targetLine = 4;
            }
            else if (lineId == 4)
            {
                targetLine = 0;
            }

            // The found list is kept in currentTargetList and its units are appended. Null means
            // every line was empty, and then nothing is added.
            currentTargetList = find(targetLine, targetLine - 1);
            if (currentTargetList != null)
            {
                targetList.AddRange(currentTargetList);
            }
        }

        /// <summary>
        /// Searches outward from a slot, checking up before down at each step. Starting from up 2
        /// and down 1, it tries slots 2, 1, 3, 0 and 4 and returns the first non-empty line's list.
        /// Once both indexes are outside the array, it recurses until up passes the length and then
        /// returns null.
        /// </summary>
        private List<UnitV2> find(int up, int down)
        {
            if (up < unitLines.Length && unitLines[up].isNotEmpty())
            {
                return unitLines[up].unitList;
            }
            else if (down > -1 && unitLines[down].isNotEmpty())
            {
                return unitLines[down].unitList;
            }
            else
            {
                if (up > unitLines.Length && down < 0)
                {
                    return null;
                }
                else
                {
                    up++;
                    down--;
                    return find(up, down);
                }
            }
        }

        /// <summary>
        /// Returns the first slot that contains the unit, or null when no slot does.
        /// </summary>
        public UnitLine findUnitLine(UnitV2 unit)
        {
            for (int i = 0; i < unitLines.Length; i++)
            {
                if (unitLines[i].Contains(unit))
                {
                    return unitLines[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the unit from every slot holding it, so a gate copied to the front of several
        /// lines disappears from all of them.
        /// </summary>
        public void onUnitDie(UnitV2 unit)
        {
            for (int i = 0; i < unitLines.Length; i++)
            {
                if (unitLines[i].Contains(unit))
                {
                    unitLines[i].removeUnit(unit);
                }
            }
            unitList.Remove(unit);
        }
    }
    #region
    /// <summary>
    /// Scratch reference that findTarget and onUnitDie reuse to point at one side's controller.
    /// </summary>
    public CavalryRowController temp;
    public CavalryRowController left = new CavalryRowController();
    public CavalryRowController right = new CavalryRowController();
    #endregion

    public CavalryAttackFindTarget()
    {
        this.findTargetType = FindTargetType.CavalryAttack;
    }

    public override void onNewTurn(TurnObject armyType)
    {
        setListWithoutTower(ref leftUnits, battleController.leftLayoutUnits);
        setListWithoutTower(ref rightUnits, battleController.rightLayoutUnits);

        // The row controller now shares the same list object as leftUnits. So base.onUnitDie later
        // removes from a list the row controller has already cleaned, and List.Remove then just
        // returns false.
        left.unitList = leftUnits;
        left.onNewTurn(armyType);

        right.unitList = rightUnits;
        right.onNewTurn(armyType);
    }

    #region FIND METHODS
    public override void findTarget(UnitV2 unit, ref List<UnitV2> targetList)
    {
        targetList.Clear();

        if (unit.unitSide == UnitSide.Left)
        {
            temp = left;
        }
        else
        {
            temp = right;
        }
        // Finds the attacker's line in its own side's controller, then switches temp to the
        // opposing controller to pick from that side's lines.
        UnitLine myUnitLine = temp.findUnitLine(unit);

        if (unit.unitSide == UnitSide.Left)
        {
            temp = right;
        }
        else
        {
            temp = left;
        }
        temp.findTarget(myUnitLine.lineId, ref targetList);
    }
    #endregion

    #region notification flow for BTC
    public override void onUnitDie(UnitV2 unit)
    {
        if (unit.unitSide == UnitSide.Left)
        {
            temp = left;
        }
        else
        {
            temp = right;
        }
        temp.onUnitDie(unit);

        base.onUnitDie(unit);
    }
    #endregion
}
