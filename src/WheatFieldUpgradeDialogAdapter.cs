/*
 * Drives the wheat field's upgrade dialog: it turns the field's current and next-level stats into
 * twelve info cells, chooses a build or upgrade title, prices the upgrade in gold and diamonds,
 * and routes button clicks. As in the warship dialog, getUpgradeCost and getInstantCost store the
 * costs that onClicked checks, so they must run before a click is handled.
 */
using UnityEngine;

public class WheatFieldUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// This is null when the constructor receives a building that is not a WheatfieldV2, and every
    /// getter would then fail on it.
    /// </summary>
    WheatfieldV2 b;

    int upgradeCost;
    int instantCost;

    /// <summary>
    /// Looks the building up by id in the home scene and delegates to the other constructor.
    /// </summary>
    public WheatFieldUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public WheatFieldUpgradeDialogAdapter(BuildingV2 b)
    {
        this.b = b as WheatfieldV2;
    }

    /// <summary>
    /// The cells come in groups of four (label, icon token, current value, gain) for food per hour
    /// in cells 0-3, hold max in cells 4-7 and XP in cells 8-11.
    /// </summary>
    public override string getInfoUpgrade0()
    {
        return new Left1Wheat_FieldInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&b;";
    }

    public override string getInfoUpgrade2()
    {
        return b.getFoodPerHour(false).ToString();
    }

    public override string getInfoUpgrade3()
    {
        int infoUpgrade = b.getGainFoodPerHour();
        // A gain that is not positive falls back to the base class's getInfoUpgrade3; cells 7 and
        // 11 reuse that same base method.
        if (infoUpgrade > 0) return infoUpgrade.ToString();
        return base.getInfoUpgrade3();
    }

    public override string getInfoUpgrade4()
    {
        return new Left2WheatFieldInfo().getText();
    }

    public override string getInfoUpgrade5()
    {
        return "&b;";
    }

    public override string getInfoUpgrade6()
    {
        return b.getHoldMax(false).ToString();
    }

    public override string getInfoUpgrade7()
    {
        int infoUpgrade = b.getGainHoldMax();
        if (infoUpgrade > 0) return infoUpgrade.ToString();
        return base.getInfoUpgrade3();
    }

    public override string getInfoUpgrade8()
    {
        return new NoteInfoEXP().getText();
    }

    public override string getInfoUpgrade9()
    {
        return "&x;";
    }

    /// <summary>
    /// The XP group leaves the current-value cell empty and shows only the gain.
    /// </summary>
    public override string getInfoUpgrade10()
    {
        return string.Empty;
    }

    public override string getInfoUpgrade11()
    {
        int infoUpgrade = b.getGainXP();
        if (infoUpgrade > 0) return infoUpgrade.ToString();
        return base.getInfoUpgrade3();
    }

    public override string getNote()
    {
        int maxCastleLevel = BattleConstant.getInt("Max HQ Level");
        // This follows the same rule as the warship: the level minus one is compared with the
        // maximum, so with a maximum of 10 only levels of 11 or more get the max note.
        if (b.level - 1 >= maxCastleLevel)
            return new NoteMaxCastle().getText();

        if (!BuildingManager.upgradable(b.id, b.level))
            return new NoteNeedCastle(b.requiredCastleLevel).getText();

        return base.getNote();
    }

    public override string getTitle()
    {
        // Level 0 gets the fixed build-to-level-1 title; any other level gets a title naming the
        // next level, so level 2 gives level 3.
        if (b.level == 0)
        {
            return new TitleBuildWheatField().getText();
        }
        return new TitleUpgradeWheatField(b.level + 1).getText();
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
        // Diamond price example: 8 for the time plus 12 for the gold is 20, times 0.9 is 18, and
        // CeilToInt keeps 18.
        instantCost = Mathf.CeilToInt((milisec2DiamondCost + upgradeCost) * 0.9f);
        return instantCost.ToString();
    }

    public override string getPath()
    {
        // Always loads the tier 1 art, whatever the field's level.
        return string.Format("Prefabs/Buildings/Wheatfield/{0}/UI_Wheatfield", 1);
    }

    public override string getTime()
    {
        return GameUtils.formatDateTime(b.buildTime / 1000f);
    }

    public override int playAnimWheatField()
    {
        // Reports the next level, so a level 2 field returns 3.
        return b.level + 1;
    }


    public override void onClicked(Type type)
    {
        if (type == Type.Upgrade)
        {
            // The checks run in the same order as in the warship dialog: pending server command,
            // then busy builders, then missing gold, and only then the actual upgrade request.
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
