using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Places a unit by its slot in its side's layout list: index = column * 5 + row, row 2 on the army
/// anchor, columns going back from the anchor (left side to smaller x), then faces the enemy.
/// </summary>
public class LayoutSkill : MonoBehaviour
{
    [Header("GameDesign. Khoảng cách giữa các cột và hàng.")]
    public float columnSpace = 1.97f;
    public float rowSpace = 0.8f;

    public UnitV2 unit;

    public void runSkill()
    {
        if (this.unit == null)
        {
            this.unit = this.GetComponentInParent<UnitV2>();
        }
        BattleTurnController battleController = BattleTurnController.getIns();
        bool isLeft = this.unit.unitSide == UnitSide.Left;
        List<UnitV2> layoutUnits = isLeft ? battleController.leftLayoutUnits : battleController.rightLayoutUnits;
        int index = layoutUnits.IndexOf(this.unit);
        if (index < 0)
        {
            return;
        }

        this.unit.unitLocation.setUnitIndex(index);
        Vector3 anchor = battleController.getArmyAnchor(this.unit.unitSide);
        Vector3 position = anchor;
        position.x = anchor.x + (isLeft ? -1 : 1) * this.unit.unitLocation.column * this.columnSpace;
        position.z = anchor.z + (this.unit.unitLocation.row - 2) * this.rowSpace;
        position.y = anchor.y + WorldUtil.getY(position.z - anchor.z);
        this.unit.unitLocation.position = position;
        this.unit.myTransform.position = position;
        this.unit.lookAt(new Vector3(isLeft ? position.x + 1 : position.x - 1, position.y, position.z));

        battleController.updateArmyBound(this.unit);
    }
}
