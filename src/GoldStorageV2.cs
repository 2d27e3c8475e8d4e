/*
 * A gold storage whose hold maximum is the capacity in its current or next level config; the gain
 * is next minus current, e.g. 300 and 450 give 150.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class GoldStorageV2 : BuildingV2
{
    public GoldStorageV2(int bID, Transform parent) : base(bID, parent)
    {
        width = 5.5f;
    }
    public int getHoldMax(bool nextLevel = false)
    {
        if (nextLevel)
            return nextLevelData.GetInt("capacity");
        return customData.GetInt("capacity");
    }

    public int getGainHoldMax()
    {
        return getHoldMax(true) - getHoldMax(false);
    }
}
