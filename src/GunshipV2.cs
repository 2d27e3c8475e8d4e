/*
 * A building with id 111 whose maximum mana is the capacity in its current or next level config,
 * with the gain as next minus current.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class GunshipV2 : BuildingV2
{
    public GunshipV2(Transform parent)
        : base(111, parent)
    {
        width = 7.66f;
    }
    public int getMaxMana(bool nextLevel = false)
    {
        if (nextLevel)
            return nextLevelData.GetInt("capacity");
        return customData.GetInt("capacity");
    }

    public int getGainMaxMana()
    {
        return getMaxMana(true) - getMaxMana(false);
    }
}
