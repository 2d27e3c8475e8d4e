/*
 * Supplies the text, costs, prefab path and click handling for the warship's upgrade dialog on top
 * of BaseUpgradeDialogAdapter. getBuilding must supply the warship first, since every member reads
 * b. onClicked reads the costs that getUpgradeCost and getInstantCost cache, so those getters must
 * run before a click is handled.
 */
using System;
using UnityEngine;

public class WarshipUpgradeDialogController : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// Cached by getUpgradeCost and read by onClicked; it stays 0 until that getter has run.
    /// </summary>
    int upgradeCost;
    int instantCost;

    protected WarshipV2 b;

    public virtual void getBuilding(BuildingV2 b)
    {
        // The as cast yields null when the building is not a WarshipV2, and every later getter
        // would then fail on b.
        this.b = b as WarshipV2;
    }

    public override string getInfoUpgrade0()
    {
        return new Left1WarShipInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&u;";
    }

    public override string getInfoUpgrade2()
    {
        return b.getTroopCapacity(false).ToString();
    }

    public override string getInfoUpgrade3()
    {
        int infoUpgrade = b.getGainTroopCapacity();
        // A gain of zero or less shows as an empty cell instead of "0".
        if (infoUpgrade <= 0) return string.Empty;
        return infoUpgrade.ToString();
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
        return string.Empty;
    }

    public override string getInfoUpgrade7()
    {
        int infoUpgrade = b.getGainXP();
        if (infoUpgrade > 0) return infoUpgrade.ToString();
        // When the XP gain is not positive, this falls back to the base class's getInfoUpgrade3,
        // not this class's override.
        return base.getInfoUpgrade3();
    }

    public override string getNote()
    {
        int maxCastleLevel = BattleConstant.getInt("Max HQ Level");
        // Compares the level minus one with the configured maximum: with a maximum of 10, a level
        // of 11 gets the max note while a level of 10 does not.
        if (b.level - 1 >= maxCastleLevel)
            return new NoteMaxCastle().getText();

        if (!BuildingManager.upgradable(b.id, b.level))
            return new NoteNeedCastle(b.requiredCastleLevel).getText();

        return base.getNote();
    }

    public override string getUpgradeCost()
    {
        upgradeCost = b.upgradeCost;
        if (SmartFoxConnection.isEnoughGold(upgradeCost))
            return upgradeCost.ToString();
        return string.Format("<color=red>{0}</color>", upgradeCost.ToString());
    }

    public override string getInstantCost()
    {
        int milisec2DiamondCost = GameUtils.exchangeMiliSecond2Diamond(b.buildTime);
        int upgradeCost = GameUtils.exchangeRes2Diamond(ResourceType.gold, b.upgradeCost);
        // Time and gold are each converted to diamonds, summed, cut by 10% and rounded up: 5 + 20
        // = 25, times 0.9 is 22.5, which gives 23.
        instantCost = Mathf.CeilToInt((milisec2DiamondCost + upgradeCost)*0.9f);
        return instantCost.ToString();
    }

    public override string getPath()
    {
        int nextLevel = b.level + 1;
        int level;

        // Picks the art tier for the next level: below 4 uses 1, 4-6 uses 4, 7-9 uses 7, and 10
        // and up uses 10. A level 5 ship has next level 6, which maps to tier 4.
        if (nextLevel >= 10)
            level = 10;
        else if (nextLevel >= 7)
            level = 7;
        else if (nextLevel >= 4)
            level = 4;
        else
            level = 1;

        return string.Format("Prefabs/Buildings/Warship/{0}/{1}/UI_Warship", b.id, level);
    }

    public override string getTime()
    {
        return GameUtils.formatDateTime(b.buildTime / 1000f);
    }

    public override void onClicked(Type type)
    {
        if (type == Type.Upgrade)
        {
            // The checks run in this order: a pending server command blocks everything, busy
            // builders lead to an offer to finish the quickest job, and missing gold leads to a
            // diamond purchase. Only after all three is the upgrade sent.
            if (HomeSceneController.instance.isSendingCommand2Server())
            {
                new BuildingSendFinishUpgradeTracking().tracking();
                new BuildingSendingFinishNotificationAdapter().show();
            }
            else if (HomeSceneController.instance.isBuildersAreBusy())
            {
                BuildingV2 buildingForExchange = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
                int exchangeDiamond = GameUtils.exchangeMiliSecond2Diamond((long)buildingForExchange.remainTime * 1000);

                BuildingBoostOtherDialog completeRightNowDialog = new BuildingBoostOtherDialog(exchangeDiamond, buildingForExchange);

                InstantDialog.static_Show(completeRightNowDialog, OverlayCanvasController.getIns().transform);
            }
            else if (!SmartFoxConnection.isEnoughGold(upgradeCost))
            {
                UpgradeBuildingSpendDiamondDialogAdapter spendDiamondDialogAdapter
                    = new UpgradeBuildingSpendDiamondDialogAdapter(b.id, upgradeCost - SmartFoxConnection.gold);

                SpendDiamondDialog.static_Show(spendDiamondDialogAdapter, OverlayCanvasController.getIns().transform);
            }
            else
            {
                HomeSceneController.instance.clientUpgradeBuilding(b.id);
            }
        }
        else if (type == Type.Instant)
        {
            if (!SmartFoxConnection.isEnoughDiamond(instantCost))
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
            else
            {
                BuildingInstantDialogAdapter buildingInstantDialogAdapter
                    = new BuildingInstantDialogAdapter(b, instantCost);

                InstantDialog.static_Show(buildingInstantDialogAdapter, OverlayCanvasController.getIns().transform);
            }
        }
    }
}
