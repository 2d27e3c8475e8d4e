/*
 * Holds the academy building's upgrade dialog data: each getter derives display text from the
 * building's level, costs, build time and XP gain. getUpgradeCost and getInstantCost also store
 * the last computed costs in fields. onClicked reads those stored costs, so the dialog must
 * request both cost strings before it handles a click. Upgrade clicks go through a fixed order of
 * checks: a pending server command, busy builders, a gold shortfall, then the actual upgrade.
 * Instant clicks first check the diamond balance.
 */
using UnityEngine;

public class AcademyUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// Every value shown in the dialog and every click action reads from this building.
    /// </summary>
    private BuildingV2 b;
    /// <summary>
    /// Set only by getUpgradeCost and stays 0 until that runs, so an Upgrade click before it would
    /// compare gold against 0.
    /// </summary>
    int upgradeCost;
    /// <summary>
    /// Set only by getInstantCost; the Instant branch of onClicked and the instant dialog both use
    /// this stored value.
    /// </summary>
    int instantCost;
    /// <summary>
    /// Looks up the academy through the home scene controller by its building id, then uses the
    /// other constructor.
    /// </summary>
    public AcademyUpgradeDialogAdapter() : this(HomeSceneController.instance.getById((int)BuildingId.ACADEMY)) { }
    public AcademyUpgradeDialogAdapter(BuildingV2 b)
    {
        this.b = b;
    }
    public override string getInfoUpgrade0()
    {
        return new NoteInfoEXP().getText();
    }
    public override string getInfoUpgrade1()
    {
        return "&x;";
    }
    public override string getInfoUpgrade2()
    {
        return string.Empty;
    }
    public override string getInfoUpgrade3()
    {
        // When the XP gain is 0 or negative, the base value is returned, which is an empty string.
        int gainXPValue = b.getGainXP();
        if (gainXPValue > 0)
        {
            return b.getGainXP().ToString();
        }
        return base.getInfoUpgrade3();
    }
    public override string getNote()
    {
        int maxCastleLevel = BattleConstant.getInt("Max HQ Level");
        // The building is treated as maxed once level minus one reaches the configured limit; with
        // a limit of 10, level 11 shows the max-castle note and level 10 does not.
        if (b.level - 1 >= maxCastleLevel)
        {
            return new NoteMaxCastle().getText();
        }
        // This check runs only after the max check, so a maxed building never shows the
        // castle-level requirement.
        if (!BuildingManager.upgradable(b.id, b.level))
        {
            return new NoteNeedCastle(b.requiredCastleLevel).getText();
        }
        return base.getNote();
    }
    public override string getTitle()
    {
        if (b.level == 0)
        {
            return new TitleBuildAcademy().getText();
        }
        // Level 0 means the building is not built yet; otherwise the title names the next level,
        // so level 3 gives "Upgrade Academy To Level 4".
        return new TitleUpgradeAcademy(b.level + 1).getText();
    }
    public override string getUpgradeCost()
    {
        upgradeCost = b.upgradeCost;
        if (SmartFoxConnection.isEnoughGold(upgradeCost))
        {
            return upgradeCost.ToString();
        }
        // Wraps the cost in rich-text red color tags when the player lacks gold, for example
        // "<color=red>500</color>".
        return string.Format("<color=red>{0}</color>", upgradeCost);
    }
    public override string getInstantCost()
    {
        int instantTime = GameUtils.exchangeMiliSecond2Diamond(b.buildTime);
        int instantResource = GameUtils.exchangeRes2Diamond(ResourceType.gold, b.upgradeCost);
        // Adds the diamond prices of the build time and the gold cost, then takes 90% rounded up:
        // 12 + 8 = 20 gives 18, and 7 + 4 = 11 gives 9.9, which becomes 10.
        instantCost = Mathf.CeilToInt((instantTime + instantResource) * 0.9f);
        return instantCost.ToString();
    }
    public override string getPath()
    {
        // The level segment is always the literal 1, giving
        // "Prefabs/Buildings/Academy/1/UI_Academy" at every level.
        return string.Format("Prefabs/Buildings/Academy/{0}/UI_Academy", 1);
    }
    public override string getTime()
    {
        // Divides the build time by 1000 before formatting.
        return GameUtils.formatDateTime(b.buildTime / 1000f, false);
    }
    public override void onClicked(Type type)
    {
        if (type == Type.Upgrade)
        {
            // Only the first matching case runs, so a pending server command blocks the builder
            // and gold checks.
            if (HomeSceneController.instance.isSendingCommand2Server())
            {
                new BuildingSendFinishUpgradeTracking().tracking();
                new BuildingSendingFinishNotificationAdapter().show();
            }
            else if (HomeSceneController.instance.isBuildersAreBusy())
            {
                BuildingV2 needBoostBuilding = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
                // The remaining time is multiplied by 1000 and cast to long before the diamond
                // conversion.
                int boostCost = GameUtils.exchangeMiliSecond2Diamond((long)needBoostBuilding.remainTime * 1000);
                BuildingBoostOtherDialog dialog = new BuildingBoostOtherDialog(boostCost, needBoostBuilding);
                InstantDialog.static_Show(dialog, OverlayCanvasController.getIns().transform);
            }
            else if (!SmartFoxConnection.isEnoughGold(upgradeCost))
            {
                // Passes the gold shortfall; a cost of 500 with 320 gold passes 180.
                var adapter = new UpgradeBuildingSpendDiamondDialogAdapter(b.id, upgradeCost - SmartFoxConnection.gold);
                SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }
            else
            {
                HomeSceneController.instance.clientUpgradeBuilding(b.id);
            }
        }
        else if (type == Type.Instant)
        {
            // Compares against the cached instantCost, so getInstantCost must have run first.
            if (!SmartFoxConnection.isEnoughDiamond(instantCost))
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
            else
            {
                BuildingInstantDialogAdapter adapter = new BuildingInstantDialogAdapter(b, instantCost);
                InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }
        }
    }
}
