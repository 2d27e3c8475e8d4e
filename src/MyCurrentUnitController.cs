using System.Collections.Generic;
using Sfs2X.Entities.Data;

/// <summary>
/// Remembers which unit types the player took into the last battle, for the current-army panel.
/// </summary>
public class MyCurrentUnitController
{
    public static readonly MyCurrentUnitController instance = new MyCurrentUnitController();

    public List<int> unitTypes = new List<int>();

    /// <summary> Keys are unit ids (type * 100 + level); each type is kept once, in key order. </summary>
    public void updateCurrentUnitStartBattle(ISFSObject unitsInBattle)
    {
        unitTypes.Clear();
        foreach (string key in unitsInBattle.GetKeys())
        {
            int unitType = UnitManager.getType(int.Parse(key));
            if (!unitTypes.Contains(unitType))
            {
                unitTypes.Add(unitType);
            }
        }
    }
}
