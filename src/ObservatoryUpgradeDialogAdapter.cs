/*
 * Drives the upgrade dialog for an observatory. Slots 0–3 show a value that grows by 3 per level,
 * and slots 4–7 show the experience gain. Unlike the typed adapters, it keeps the building as a
 * plain BuildingV2 with no cast. The cost getters cache prices in fields that onClicked later
 * reads, so they must run before a button press.
 */
using System;
using UnityEngine;

public class ObservatoryUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// Stored as given, so any building type is accepted.
    /// </summary>
    private BuildingV2 b;

    /// <summary>
    /// Set by getUpgradeCost and read by onClicked; 0 until then.
    /// </summary>
    private int upgradeCost;
    /// <summary>
    /// Set by getInstantCost and read by onClicked's instant branch.
    /// </summary>
    private int instantCost;

    public ObservatoryUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public ObservatoryUpgradeDialogAdapter(BuildingV2 b)
    {
        this.b = b;
    }

    public override string getInfoUpgrade0()
    {
        return new Left1ObservatoryInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&r;";
    }

    public override string getInfoUpgrade2()
    {
        // The current value is three per level: level 4 shows 12.
        int val = b.level * 3;
        return (val).ToString();
    }

    public override string getInfoUpgrade3()
    {
        // The growth is a constant 3, matching the three-per-level value in slot 2.
        return (3).ToString();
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
        // No current value for experience; the slot is blank.
        return string.Empty;
    }

    public override string getInfoUpgrade7()
    {
        // A positive experience gain is printed; otherwise the base slot text is shown.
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
        // A level one past the HQ maximum or higher shows the max note; for example, a maximum of
        // 10 and level 11.
        if (b.level - 1 >= hallLevelMax)
        {
            return new NoteMaxCastle().getText();
        }
        // Otherwise, a building that cannot be upgraded names the castle level it needs.
        if (!BuildingManager.upgradable(b.id, b.level))
        {
            return new NoteNeedCastle(b.requiredCastleLevel).getText();
        }
        return base.getNote();
    }

    public override string getTitle()
    {
        // Always uses the upgrade title with the next level, so level 0 reads level 1.
        return new TitleUpgradeObservatory(this.b.level + 1).getText();
    }

    public override string getUpgradeCost()
    {
        // Caches the price for onClicked; shown in red rich text when gold is short.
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
        // The time and gold prices are summed, scaled by 0.9 and rounded up: 3 + 2 = 5 gives 4.5,
        // then 5.
        instantCost = Mathf.CeilToInt((diamondForTime + diamondForRes) * 0.9f);
        return instantCost.ToString();
    }

    public override string getPath()
    {
        // The prefab folder depends on the next level's band: below 4 is 1, 4–6 is 4, 7–9 is 7,
        // and 10 and up is 10.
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
        return string.Format("Prefabs/Buildings/Observatory/{0}/UI_Observatory", maxIndex);
    }

    public override string getTime()
    {
        // Divides the millisecond build time by 1000f to get seconds.
        return GameUtils.formatDateTime(b.buildTime / 1000f, false);
    }

    public override void onClicked(Type type)
    {
        if (type == Type.Upgrade)
        {
            // The first matching condition wins: a pending server command, then busy builders,
            // then missing gold, and only then the upgrade call.
            if (HomeSceneController.instance.isSendingCommand2Server())
            {
                new BuildingSendFinishUpgradeTracking().tracking();
                new BuildingSendingFinishNotificationAdapter().show();
            }
            else if (HomeSceneController.instance.isBuildersAreBusy())
            {
                BuildingV2 smallestRemainTime = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
                // remainTime is cast to long before being multiplied by 1000 into milliseconds for
                // the speed-up price.
                int diamond = GameUtils.exchangeMiliSecond2Diamond((long)smallestRemainTime.remainTime * 1000);
                BuildingBoostOtherDialog dialog = new BuildingBoostOtherDialog(diamond, smallestRemainTime);
                InstantDialog.static_Show(dialog, OverlayCanvasController.getIns().transform);
            }
            else if (!SmartFoxConnection.isEnoughGold(upgradeCost))
            {
                // The shortfall handed over is the upgrade cost minus current gold.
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
            // Compares the diamond balance with the cached instant price.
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
