/*
 * Produces random points on the opposing side's area. The points lie inside the enemy bound, and
 * when that bound is wide enough, inside one randomly placed strip of the given width.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class FindRandomAOETarget : BaseFindTarget
{
    public FindRandomAOETarget()
    {
        this.findTargetType = FindTargetType.FindRandomAOETarget;
    }

    #region FIND METHODS
    public void findRandomPointInAOE(UnitSide mySide, ref List<Vector3> targetPointList, int noTarget, float width)
    {
        targetPointList.Clear();

        // Lấy from bounds để tránh bắn vào ô của bản thân.
        ArmyBound fromBound;
        if (mySide == UnitSide.Left)
        {
            fromBound = battleController.rightBound;
        }
        else
        {
            fromBound = battleController.leftBound;
        }

        var sizeOfFromSide = fromBound.getUnitSizeX();
        var lrBound = fromBound.left;
        var lrBoundRight = fromBound.rightUnit;

        var tbBound = fromBound.top;
        var tbBoundBottom = fromBound.bottom;

        // Narrows x to a strip. With left 0, rightUnit 10, width 3 and a size above 6, the strip
        // start is drawn from 0 to 7; if it comes out as 2, x lies in 2 to 5. Otherwise x spans
        // the whole bound.
        if (sizeOfFromSide > width * 2)
        {
            // Find random in safe area.
            lrBoundRight = fromBound.rightUnit - width;
            lrBound = battleAdapter.randomAdapter.random(lrBound, lrBoundRight);
            lrBoundRight = lrBound + width;
        }

        // Each point draws x and z independently, so points may repeat or cluster; y follows z
        // through WorldUtil.getY.
        for (int i = 0; i < noTarget; i++)
        {
            Vector3 res = new Vector3();
            res.x = battleAdapter.randomAdapter.random(lrBound, lrBoundRight);
            res.z = battleAdapter.randomAdapter.random(tbBoundBottom, tbBound);
            res.y = WorldUtil.getY(res.z);
            targetPointList.Add(res);
        }
    }
    #endregion
}
