/*
 * Reorders a unit list in place: gates first, then left, middle, right and overall army groups,
 * and towers last. Within each army group, heroes are moved to the front.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class UnitSort{

	static UnitSort ins;
	public UnitSort(){
	}

	public static UnitSort getIns(){
		if(ins == null){
			ins = new UnitSort();
		}
		return ins;
	}

    public static void sort(List<UnitV2> units) {
        // The caller's list is cleared and refilled, so the passed list itself ends up reordered.
        getIns()._sort(ref units);
    }

    void _sort(ref List<UnitV2> units) {

        List<UnitV2> gateUnits = new List<UnitV2>();
        List<UnitV2> leftUnits = new List<UnitV2>();
        List<UnitV2> middleUnits = new List<UnitV2>();
        List<UnitV2> rightUnits = new List<UnitV2>();
        List<UnitV2> overAllUnits = new List<UnitV2>();
        List<UnitV2> towerUnits = new List<UnitV2>();

        // Indexed by the integer value of armyType: a unit with armyType 0 hits the null slot and
        // is left out of the result, while values 5 and 6 land in the gate and tower groups.
        List<UnitV2>[] keys = {null, leftUnits, middleUnits, rightUnits, overAllUnits, gateUnits, towerUnits};
        List<UnitV2> arr = null;
        for (int i = 0; i < units.Count; i++) {
            if (units[i].isGate()) {
                keys[5].Add(units[i]);
            }
            else if (units[i].isTower()) {
                keys[6].Add(units[i]);
            }
            else {
                arr = keys[(int)units[i].armyType];
                if (arr != null) { arr.Add(units[i]); };
            }
        }

        this.sortList(ref leftUnits);
        this.sortList(ref middleUnits);
        this.sortList(ref rightUnits);
        this.sortList(ref overAllUnits);

        units.Clear();
        this.addToList(gateUnits, ref units);
        this.addToList(leftUnits, ref units);
        this.addToList(middleUnits, ref units);
        this.addToList(rightUnits, ref units);
        this.addToList(overAllUnits, ref units);
        this.addToList(towerUnits, ref units);

    }

    void addToList(List<UnitV2> unitsAdd, ref List<UnitV2> units) {
        for (int i = 0; i < unitsAdd.Count; i++) {
            units.Add(unitsAdd[i]);
        }
    }

    /// <summary>
    /// Each hero is moved to index 0, which shifts earlier items right, so the next index is still
    /// unvisited. With several heroes the last one found ends up first, and the others keep their
    /// relative order.
    /// </summary>
    void sortList(ref List<UnitV2> units) {
        for (int i = 0; i < units.Count; i++) {
            if (units[i].isHero()) {
                UnitV2 heroUnit = units[i];
                units.Remove(units[i]);
                units.Insert(0, heroUnit);
            }
        }
    }

}
