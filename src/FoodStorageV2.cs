/*
 * A food storage whose hold maximum is the capacity in its current or next level config; the gain
 * is the difference, e.g. 500 and 800 give 300.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class FoodStorageV2 : BuildingV2
{
    public FoodStorageV2(int bID, Transform parent) : base(bID, parent)
    {
        width = 6.5f;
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
