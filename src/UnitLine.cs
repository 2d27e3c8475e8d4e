using System.Collections.Generic;

/// <summary>
/// The units of one row (unitLocation.row == lineId) of a side, front column first.
/// </summary>
[System.Serializable]
public class UnitLine
{
    public int lineId;
    public List<UnitV2> unitList = new List<UnitV2>();

    public UnitLine(int lineId)
    {
        this.lineId = lineId;
    }

    public void clear()
    {
        this.unitList.Clear();
    }

    /// <summary>
    /// Takes the row's units in list order; the null padding of layout lists is skipped.
    /// </summary>
    public void addUnitFromList(List<UnitV2> units)
    {
        for (int i = 0; i < units.Count; i++)
        {
            if (units[i] != null && units[i].unitLocation.row == this.lineId)
            {
                this.unitList.Add(units[i]);
            }
        }
    }

    public void addGateToFront(UnitV2 gate)
    {
        if (!this.unitList.Contains(gate))
        {
            this.unitList.Insert(0, gate);
        }
    }

    public bool isNotEmpty()
    {
        return this.unitList.Count > 0;
    }

    public bool Contains(UnitV2 unit)
    {
        return this.unitList.Contains(unit);
    }

    public void removeUnit(UnitV2 unit)
    {
        this.unitList.Remove(unit);
    }
}
