/*
 * Reuses least-HP targeting but orders each side by initial health, highest first, at the start of
 * every turn. Rank-matched and first-N picks therefore favour units that started with the most
 * health.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FindBestInitHPTarget : FindLeastHPTarget
{
    public class BestInitHPComparableV2 : IComparer<UnitV2>
    {
        private static BestInitHPComparableV2 ins;
        public static BestInitHPComparableV2 getIns()
        {
            if (ins == null)
            {
                ins = new BestInitHPComparableV2();
            }
            return ins;
        }
        /// <summary>
        /// Returns 1 when ox has less initial health, which places it later: 100, 300, 200 sorts to
        /// 300, 200, 100. List.Sort is unstable, so equal values may swap.
        /// </summary>
        public int Compare(UnitV2 ox, UnitV2 oy)
        {
            if (ox.initHealth < oy.initHealth)
            {
                return 1;
            }
            else if (ox.initHealth == oy.initHealth)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }

    public FindBestInitHPTarget()
    {
        this.findTargetType = FindTargetType.FindBestInitHPTarget;
    }

    public override void onNewTurn(TurnObject armyType)
    {
        leftUnits.Sort(BestInitHPComparableV2.getIns());
        rightUnits.Sort(BestInitHPComparableV2.getIns());
    }
}
