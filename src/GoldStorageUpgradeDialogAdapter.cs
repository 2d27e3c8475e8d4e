/*
 * Drives the upgrade dialog for a gold storage building. The info getters fill two rows, capacity
 * and then experience, each as label, token, current value and growth. getTitle, getPath and
 * getTime supply the heading, prefab path and duration. getUpgradeCost and getInstantCost format
 * prices and also cache them in fields, and onClicked acts on those cached values, so both getters
 * must run before a button press or the checks see 0.
 */
using System;
using UnityEngine;

public class GoldStorageUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// Set by an as-cast, so a building that is not a GoldStorageV2 leaves this null and the first
    /// getter throws.
    /// </summary>
    private GoldStorageV2 b;

    /// <summary>
    /// Cached by getUpgradeCost and read by onClicked; it stays 0 until that getter has run.
    /// </summary>
    private int upgradeCost;
    /// <summary>
    /// Cached by getInstantCost and read by the instant branch of onClicked.
    /// </summary>
    private int instantCost;

    public GoldStorageUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public GoldStorageUpgradeDialogAdapter(BuildingV2 b)
    {
        this.b = b as GoldStorageV2;
    }

    public override string getInfoUpgrade0()
    {
        return new Left1GoldStorageInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&g;";
    }

    public override string getInfoUpgrade2()
    {
        return b.getHoldMax(false).ToString();
    }

    public override string getInfoUpgrade3()
    {
        // A positive capacity gain is printed; zero or less falls back to the base slot text.
        int growthHoldMax = b.getGainHoldMax();
        if (growthHoldMax > 0)
        {
            return growthHoldMax.ToString();
        }
        return base.getInfoUpgrade3();
    }

    public override string getInfoUpgrade4()
    {
        return new NoteInfoEXP().getText();
    }

    public override string getInfoUpgrade5()
    {
        return "&x;";
    }

    public override string getInfoUpgrade6()
    {
        // The experience row has no current value, so this slot is left blank.
        return string.Empty;
    }

    public override string getInfoUpgrade7()
    {
        int growthExp = b.getGainXP();
        if (growthExp > 0)
        {
            return growthExp.ToString();
        }
        return base.getInfoUpgrade7();
    }

    public override string getNote()
    {
        int hallLevelMax = BattleConstant.getInt("Max HQ Level");
        // Example: with a maximum of 10, a building at level 11 gives 10 >= 10 and shows the max
        // note. This check runs before the castle check, so the max note takes precedence.
        if (b.level - 1 >= hallLevelMax)
        {
            return new NoteMaxCastle().getText();
        }
        if (!BuildingManager.upgradable(b.id, b.level))
        {
            return new NoteNeedCastle(b.requiredCastleLevel).getText();
        }
        return base.getNote();
    }

    public override string getTitle()
    {
        // Level 0 means the building is not built yet, so the build title is shown; otherwise the
        // title names the next level.
        if (b.level == 0)
        {
            return new TitleBuildGoldStorage().getText();
        }
        return new TitleUpgradeGoldStorage(b.level + 1).getText();
    }

    public override string getUpgradeCost()
    {
        // Caches the price for onClicked; when gold is short, the number is wrapped in a Unity
        // rich-text red colour tag.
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
        // The time and gold prices are summed, cut to 90% and rounded up: 40 + 60 = 100 gives 90,
        // and 7 + 6 = 13 gives 11.7, then 12.
        instantCost = Mathf.CeilToInt((diamondForTime + diamondForRes) * 0.9f);
        return instantCost.ToString();
    }

    public override string getPath()
    {
        // Prefab folders go by next-level band: 1–3 use 1, 4–6 use 4, 7–9 use 7, and 10 and up use
        // 10. Level 5 gives next level 6 and folder 4.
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
        return string.Format("Prefabs/Buildings/GoldStorage/{0}/UI_GoldStorage", maxIndex);
    }

    public override string getTime()
    {
        // buildTime is passed as milliseconds to exchangeMiliSecond2Diamond above, so dividing by
        // 1000f gives seconds as a float.
        return GameUtils.formatDateTime(b.buildTime / 1000f, false);
    }

    public override void onClicked(Type type)
    {
        if (type == Type.Upgrade)
        {
            // The branches are tried in order and only the first match runs. A pending server
            // command blocks everything, then busy builders, then short gold, and only then is the
            // upgrade sent.
            if (HomeSceneController.instance.isSendingCommand2Server())
            {
                new BuildingSendFinishUpgradeTracking().tracking();
                new BuildingSendingFinishNotificationAdapter().show();
            }
            else if (HomeSceneController.instance.isBuildersAreBusy())
            {
                // The player is offered to finish the upgrade with the least time left. remainTime
                // is cast to long before the multiplication, so the millisecond product is
                // computed in long.
                BuildingV2 smallestRemainTime = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
                int diamond = GameUtils.exchangeMiliSecond2Diamond((long)smallestRemainTime.remainTime * 1000);
                BuildingBoostOtherDialog dialog = new BuildingBoostOtherDialog(diamond, smallestRemainTime);
                InstantDialog.static_Show(dialog, OverlayCanvasController.getIns().transform);
            }
            else if (!SmartFoxConnection.isEnoughGold(upgradeCost))
            {
                // Passes the shortfall: a cost of 500 with 320 gold asks for 180.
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
            // Checks the cached instantCost; too few diamonds opens the get-more dialog instead of
            // the confirmation.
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
