/*
 * Drives the upgrade dialog for a market stall across three rows of four slots. The rows are gold
 * per hour (0–3), gold capacity (4–7) and experience (8–11), each as label, token, current value
 * and growth. The cost getters cache prices that onClicked reads later, so they must be called
 * before a button press.
 */
using System;
using UnityEngine;

public class MarketUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// As-cast from the given building; anything other than a MarketStallV2 leaves it null, and the
    /// getters then throw.
    /// </summary>
    private MarketStallV2 b;

    /// <summary>
    /// Cached by getUpgradeCost for onClicked; 0 before that call.
    /// </summary>
    private int upgradeCost;
    /// <summary>
    /// Cached by getInstantCost for onClicked's instant branch.
    /// </summary>
    private int instantCost;

    public MarketUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public MarketUpgradeDialogAdapter(BuildingV2 b)
    {
        this.b = b as MarketStallV2;
    }

    public override string getInfoUpgrade0()
    {
        return new Left1MarketStallInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&g;";
    }

    public override string getInfoUpgrade2()
    {
        return b.getGoldPerHour(false).ToString();
    }

    public override string getInfoUpgrade3()
    {
        // Shows the hourly gold gain only if positive; otherwise the base slot text.
        int growthGoldPerHour = b.getGainGoldPerHour();
        if (growthGoldPerHour > 0)
        {
            return growthGoldPerHour.ToString();
        }
        return base.getInfoUpgrade3();
    }

    public override string getInfoUpgrade4()
    {
        return new Left2MarketStallInfo().getText();
    }

    public override string getInfoUpgrade5()
    {
        return "&g;";
    }

    public override string getInfoUpgrade6()
    {
        return b.getHoldMax(false).ToString();
    }

    public override string getInfoUpgrade7()
    {
        // The capacity gain is printed when positive, with the base slot text as the fallback.
        int growthHoldMax = b.getGainHoldMax();
        if (growthHoldMax > 0)
        {
            return growthHoldMax.ToString();
        }
        return base.getInfoUpgrade7();
    }

    public override string getInfoUpgrade8()
    {
        return new NoteInfoEXP().getText();
    }

    public override string getInfoUpgrade9()
    {
        return "&x;";
    }

    public override string getInfoUpgrade10()
    {
        // The experience row has no current value, so this slot stays blank.
        return string.Empty;
    }

    public override string getInfoUpgrade11()
    {
        // A positive experience gain is printed; otherwise a base slot text is returned.
        int growthExp = b.getGainXP();
        if (growthExp > 0)
        {
            return growthExp.ToString();
        }
        return base.getInfoUpgrade3();
    }

    public override string getNote()
    {
        int hallLevelMax = BattleConstant.getInt("Max HQ Level");
        // Past the HQ maximum by more than one level, the max note is shown before any castle
        // requirement; with a maximum of 10, level 11 qualifies.
        if (b.level - 1 >= hallLevelMax)
        {
            return new NoteMaxCastle().getText();
        }
        // When the building may not be upgraded at its level, the note names the required castle
        // level.
        if (!BuildingManager.upgradable(b.id, b.level))
        {
            return new NoteNeedCastle(b.requiredCastleLevel).getText();
        }
        return base.getNote();
    }

    public override string getTitle()
    {
        // An unbuilt stall (level 0) gets the build title; otherwise the title shows level + 1.
        if (b.level == 0)
        {
            return new TitleBuildMarketStall().getText();
        }
        return new TitleUpgradeMarketStall(b.level + 1).getText();
    }

    public override string getUpgradeCost()
    {
        // Stores the price for onClicked, then marks it red with a rich-text tag if gold is
        // insufficient.
        upgradeCost = b.upgradeCost;
        if (SmartFoxConnection.isEnoughGold(upgradeCost))
        {
            return upgradeCost.ToString();
        }
        return string.Format("<color=red>{0}</color>", upgradeCost.ToString());
    }

    public override string getInstantCost()
    {
        int diamondForTime = GameUtils.exchangeMiliSecond2Diamond(b.buildTime);
        int diamondForRes = GameUtils.exchangeRes2Diamond(ResourceType.gold, b.upgradeCost);
        // Adds the time and gold prices, takes 90% and rounds up: 10 + 20 = 30 gives 27.
        instantCost = Mathf.CeilToInt((diamondForTime + diamondForRes) * 0.9f);
        return instantCost.ToString();
    }

    public override string getPath()
    {
        // Maps the next level to a prefab folder: 1–3 gives 1, 4–6 gives 4, 7–9 gives 7, and 10 or
        // more gives 10. A stall at level 8 has next level 9, so folder 7.
        int nextLevel = b.level + 1;
        int maxIndex = 0;
        if (nextLevel >= 10)
        {
            maxIndex = 10;
        }
        else if (nextLevel >= 7)
        {
            maxIndex = 7;
        }
        else if (nextLevel >= 4)
        {
            maxIndex = 4;
        }
        else
        {
            maxIndex = 1;
        }
        return string.Format("Prefabs/Buildings/MarketStall/{0}/UI_MarketStall", maxIndex);

    }

    public override string getTime()
    {
        // buildTime is in milliseconds; the division gives float seconds for formatting.
        return GameUtils.formatDateTime(b.buildTime / 1000f, false);
    }

    public override void onClicked(Type type)
    {
        if (type == Type.Upgrade)
        {
            // Checks run in order and stop at the first hit: a pending server command, then busy
            // builders, then short gold, else the upgrade is sent.
            if (HomeSceneController.instance.isSendingCommand2Server())
            {
                new BuildingSendFinishUpgradeTracking().tracking();
                new BuildingSendingFinishNotificationAdapter().show();
            }
            else if (HomeSceneController.instance.isBuildersAreBusy())
            {
                BuildingV2 smallestRemainTime = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
                // Prices a speed-up of the upgrading building with the least time left; remainTime
                // is widened to long before the multiplication by 1000.
                int diamond = GameUtils.exchangeMiliSecond2Diamond((long)smallestRemainTime.remainTime * 1000);
                BuildingBoostOtherDialog dialog = new BuildingBoostOtherDialog(diamond, smallestRemainTime);
                InstantDialog.static_Show(dialog, OverlayCanvasController.getIns().transform);
            }
            else if (!SmartFoxConnection.isEnoughGold(upgradeCost))
            {
                // Requests diamonds for only the missing gold: a cost of 900 with 600 gold asks
                // for 300.
                UpgradeBuildingSpendDiamondDialogAdapter spend_adapter = new UpgradeBuildingSpendDiamondDialogAdapter(b.id, upgradeCost - SmartFoxConnection.gold);
                SpendDiamondDialog.static_Show(spend_adapter, OverlayCanvasController.getIns().transform);
            }
            else
            {
                HomeSceneController.instance.clientUpgradeBuilding(b.id);
            }
        }
        else if (type == Type.Instant)
        {
            // Relies on instantCost cached by getInstantCost.
            if (!SmartFoxConnection.isEnoughDiamond(instantCost))
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
            else
            {
                BuildingInstantDialogAdapter adapter2 = new BuildingInstantDialogAdapter(b, instantCost);
                InstantDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
            }
        }
    }
}
