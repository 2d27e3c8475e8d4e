/*
 * Chooses a target for an attacking unit by drawing a random index into the opposing side's list
 * of plain units, without looking at HP. The per-side lists are rebuilt from the battle controller
 * on init and whenever units are added, so init must run before findTarget.
 */
using System.Collections.Generic;
public class FindRandomLeastHPTarget : FindLeastHPTarget {
    public FindRandomLeastHPTarget () {
        this.findTargetType = FindTargetType.FindRandomLeastHPTarget;
    }
    public override void init (BattleTurnController battleController) {
        this.battleController = battleController;
        // Entries failing isUnit(), such as towers or heroes, are left out, so they can never be
        // chosen as targets here.
        setListWithoutTowerNHero (ref leftUnits, this.battleController.leftUnits);
        setListWithoutTowerNHero (ref rightUnits, this.battleController.rightUnits);
    }
    /// <summary>
    /// unitSide is ignored and both lists are rebuilt, so new units on either side become
    /// targetable.
    /// </summary>
    public override void battleAddMoreUnits (UnitSide unitSide) {
        setListWithoutTowerNHero (ref leftUnits, this.battleController.leftUnits);
        setListWithoutTowerNHero (ref rightUnits, this.battleController.rightUnits);
    }
    public void setListWithoutTowerNHero (ref List<UnitV2> newlist, List<UnitV2> dataList) {
        // A new list is assigned through ref instead of clearing the old one, so any other
        // reference to the old list keeps its old contents.
        newlist = new List<UnitV2> ();
        for (int i = 0; i < dataList.Count; i++) {
            if (dataList[i].isUnit ()) {
                newlist.Add (dataList[i]);
            }
        }
    }
    public override void findTarget (UnitV2 unit, ref UnitV2 target) {
        // A left-side attacker takes targets from the right list; any other side takes them from
        // the left list.
        if (unit.unitSide == UnitSide.Left) {
            currentAtkList = battleController.currentLeftATKUnits;
            currentEnemyList = rightUnits;
        } else {
            currentAtkList = battleController.currentRightATKUnits;
            currentEnemyList = leftUnits;

        }

        // A result out of range falls back to index 0; with no enemies left, no target is chosen.
        if (currentEnemyList.Count == 0) {
            target = null;
            return;
        }
        this.indexOfMe = this.battleAdapter.randomAdapter.random (0, currentEnemyList.Count);
        if (this.indexOfMe >= currentEnemyList.Count || this.indexOfMe < 0) {
            this.indexOfMe = 0;
        }
        target = this.currentEnemyList[this.indexOfMe];
    }
}
