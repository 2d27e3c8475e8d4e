/*
 * Base strategy for picking battle targets. init copies each side's layout units into leftUnits
 * and rightUnits, leaving out a trailing tower, and the controller's notification hooks keep those
 * lists current. The findTarget overloads are empty here, so ref arguments come back unchanged;
 * subclasses override them and read the lists. init must run before any other member, because
 * battleAdapter and the refresh methods read battleController.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BaseFindTarget
{
    public FindTargetType findTargetType;

    public BattleTurnController battleController;
    public List<UnitV2> leftUnits;
    public List<UnitV2> rightUnits;

    #region properties
    /// <summary>
    /// Read through battleController on every access, so it needs init to have run first.
    /// </summary>
    public IBattleAdapter battleAdapter
    {
        get
        {
            return battleController.battleDataAdapter;
        }
    }
    #endregion

    public virtual void init(BattleTurnController battleController)
    {
        this.battleController = battleController;
        setListWithoutTower(ref leftUnits, this.battleController.leftLayoutUnits);
        setListWithoutTower(ref rightUnits, this.battleController.rightLayoutUnits);
    }
    /// <summary>
    /// Replaces the caller's list with a new copy of dataList and drops the last entry only when
    /// that entry is a tower: [A, B, Tower] gives [A, B], and an empty source gives an empty list.
    /// Because the reference is replaced, anyone still holding the old list keeps the old contents.
    /// </summary>
    public void setListWithoutTower(ref List<UnitV2> newlist, List<UnitV2> dataList)
    {
        newlist = new List<UnitV2>(dataList);
        if (dataList.Count > 0 && dataList[dataList.Count - 1].isTower())
        {
            newlist.RemoveAt(dataList.Count - 1);
        }
    }

    #region notification flow for BTC
    public virtual void onNewRound(int no)
    {

    }
    public virtual void onNewTurn(TurnObject armyType)
    {

    }

    /// <summary>
    /// Any side other than Left counts as the right side. Removing a unit that is not in the list
    /// leaves the list unchanged.
    /// </summary>
    public virtual void onUnitDie(UnitV2 unit)
    {
        if (unit.unitSide == UnitSide.Left)
        {
            leftUnits.Remove(unit);
        }
        else
        {
            rightUnits.Remove(unit);
        }
    }

    /// <summary>
    /// Support addMore hero when cheat.
    /// </summary>
    public virtual void battleAddMoreUnits(UnitSide unitSide)
    {
        // The unitSide argument is not read; both lists are rebuilt from the current layout lists.
        setListWithoutTower(ref leftUnits, battleController.leftLayoutUnits);
        setListWithoutTower(ref rightUnits, battleController.rightLayoutUnits);
    }
    #endregion

    #region FIND METHODS
    public virtual void findTarget(UnitV2 unit, ref UnitV2 target)
    {

    }
    public virtual void findTarget(UnitV2 unit, ref List<UnitV2> targetList)
    {

    }
    public virtual void findTarget(UnitV2 unit, ref List<UnitV2> targetList, int noTarget)
    {

    }
    public virtual void findTarget(UnitV2 unit, ref Vector3 targetPoint, float missRate, float radius)
    {

    }

    public virtual void findTarget(UnitSide fromSide, ref List<UnitV2> targetList, Vector3 targetPoint, float radius)
    {

    }
    #endregion
    public virtual void UpdateMe()
    {

    }
}
