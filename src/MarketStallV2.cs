/*
 * A gold-producing stall whose view runs a periodic check after its sprite loads and again when
 * its upgrade finishes. The check stops while the stall is upgrading. Gold rate and hold maximum
 * come from the current or next level config. Collecting gold holds a Sending state until the
 * server handler returns the stall to Normal and reinitializes its data.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class MarketStallV2 : BuildingV2
{
    public MarketStallV2(int bID, Transform parent) : base(bID, parent)
    {
        width = 5;
    }

    protected override void onSpriteLoaded()
    {
        base.onSpriteLoaded();
        ((MarketStall)b).checkInterval();
    }

    protected override void onStartUpgrading()
    {
        ((MarketStall)b).stopCheckInterval();
    }

    public override void serverFinishUpgradeBuilding(int buildingId)
    {
        // The base finish runs for every id, but the check restarts only for the matching building
        // whose view exists.
        base.serverFinishUpgradeBuilding(buildingId);
        if (id == buildingId)
        {
            if(b != null)
            {
                ((MarketStall)b).checkInterval();
            }
        }
    }

    public int getGoldPerHour(bool nextLevel = false)
    {
        if (nextLevel)
            return nextLevelData.GetInt("production_rate");
        return customData.GetInt("production_rate");
    }

    public int getGainGoldPerHour()
    {
        // Gain is next rate minus current, e.g. 100 and 140 per hour give 40.
        return getGoldPerHour(true) - getGoldPerHour(false);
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

    public override void serverCollectGold(int buildingId)
    {
        if (id == buildingId)
        {
            setState(BuildingState.Normal);
            initData();
            if (b != null)
            {
                ((MarketStall)b).onServerCollectGold();
            }
        }
    }

    public override void clientCollectGold(int buildingId)
    {
        if (id == buildingId)
        {
            setState(BuildingState.SendingCollectGold);
        }
    }
}
