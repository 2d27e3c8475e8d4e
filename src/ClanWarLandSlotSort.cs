/*
 * Shared comparer that sorts land slots by ascending landId, so map tasks hand out troops in a
 * fixed order. Equal ids compare as 0.
 */
using System.Collections.Generic;

public class ClanWarLandSlotSort : IComparer<ClanWarLandSlot>
{
    static ClanWarLandSlotSort ins;
    private ClanWarLandSlotSort() { }
    public static ClanWarLandSlotSort getIns()
    {
        if (ins == null)
        {
            ins = new ClanWarLandSlotSort();
        }
        return ins;
    }
    public int Compare(ClanWarLandSlot ox, ClanWarLandSlot oy)
    {
        if (ox.landId > oy.landId)
        {
            return 1;
        }

        if (ox.landId == oy.landId)
        {
            return 0;
        }

        return -1;
    }
}
