using UnityEngine;

/// <summary>
/// The info panel of the academy dialog for one of the player's units or spells (unitID is
/// type * 100 + level).
/// </summary>
public class TroopInfoAcademyDialog : MonoBehaviour
{
    public UnitInfoGroup unitInfoGroup;
    public SpellInfoGroup spellInfoGroup;

    [HideInInspector]
    public int unitID;

    public void setData(bool blnUnit)
    {
        int type = UnitManager.getType(unitID);
        unitInfoGroup.gameObject.SetActive(blnUnit);
        spellInfoGroup.gameObject.SetActive(!blnUnit);
        if (blnUnit)
        {
            unitInfoGroup.setSFSUnit(SmartFoxConnection.getIns().userUnits[type], false);
        }
        else
        {
            spellInfoGroup.setSFSSpell(SmartFoxConnection.getIns().userSpells[type], false);
        }
    }
}
