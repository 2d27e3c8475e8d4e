/*
 * Runs the upgrade dialog for the defensive colossus, which wraps a DefStatueV2 and titles itself
 * through TitleUpgradeColosusDef. The getters fill the dialog's slots and cache the upgrade and
 * instant prices that onClicked later checks against gold and diamonds, so those getters must be
 * read before a click is handled. Its Upgrade path starts at the busy-builders check, then gold,
 * then the upgrade request.
 */
using UnityEngine;

#region Renamed Rune Statue Ofence - Defence
public class DefenceStatueUpgradeDIalogAdapter : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// Null when the constructor receives a building that is not a DefStatueV2, since it casts with
    /// as.
    /// </summary>
    private DefStatueV2 b;
    private int upgradeCost;
    private int instantCost;

    public DefenceStatueUpgradeDIalogAdapter(BuildingV2 b) : base()
    {
        this.b = b as DefStatueV2;
    }

    public override string getInfoUpgrade0()
    {
        return new Left1ColosusInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&ru;";
    }

    public override string getInfoUpgrade2()
    {
        return this.b.getMaxRune(false).ToString();
    }

    public override string getInfoUpgrade3()
    {
        int gainValue = this.b.getGainMaxRune();
        if (gainValue > 0)
        {
            return gainValue.ToString();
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
        return string.Empty;
    }

    public override string getInfoUpgrade7()
    {
        int xpGain = this.b.getGainXP();
        if (xpGain > 0)
        {
            return xpGain.ToString();
        }

        return base.getInfoUpgrade11();
    }

    public override string getNote()
    {
        int maxLevel = BattleConstant.getInt("Max HQ Level");
        // level - 1 is tested against the maximum, so at a maximum of 10 the max note starts at
        // level 11.
        if (this.b.level - 1 >= maxLevel)
        {
            return new NoteMaxCastle().getText();
        }

        if (BuildingManager.upgradable(this.b.id, this.b.level) == false)
        {
            return new NoteNeedCastle(this.b.requiredCastleLevel).getText();
        }

        return base.getNote();
    }

    public override string getTitle()
    {
        return new TitleUpgradeColosusDef(this.b.level + 1).getText();
    }

    public override string getUpgradeCost()
    {
        this.upgradeCost = this.b.upgradeCost;
        if (SmartFoxConnection.isEnoughGold(this.upgradeCost))
        {
            return this.upgradeCost.ToString();
        }
        else
        {
            return string.Format("<color=red>{0}</color>", this.upgradeCost.ToString());
        }
    }

    public override string getInstantCost()
    {
        int instantPart1 = GameUtils.exchangeMiliSecond2Diamond(this.b.buildTime);
        int instantPart2 = GameUtils.exchangeRes2Diamond(ResourceType.gold, this.b.upgradeCost);
        // Rounded-up nine tenths of the summed diamond prices: 40 + 10 = 50 gives 45 exactly.
        this.instantCost = Mathf.CeilToInt((instantPart1 + instantPart2) * .9f);
        return this.instantCost.ToString();
    }

    public override string getPath()
    {
        // Levels 0 and 1 use folder 1 and every higher level uses folder 4, e.g. level 3 loads
        // Prefabs/Buildings/Colossus/{id}/4/UI_Colossus.
        int path = this.b.level > 1 ? 4 : 1;
        return string.Format("Prefabs/Buildings/Colossus/{0}/{1}/UI_Colossus", this.b.id, path);
    }

    public override string getTime()
    {
        return GameUtils.formatDateTime(this.b.buildTime / 1000f, false);
    }

    public override void onClicked(BaseUpgradeDialogAdapter.Type type)
    {
        if (type == BaseUpgradeDialogAdapter.Type.Upgrade)
        {
            // A busy builder queue is handled first by offering to boost the upgrade with the
            // least time left, priced from remainTime times 1000 computed in long.
            if (HomeSceneController.instance.isBuildersAreBusy())
            {
                BuildingV2 bh = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
                int diamond = GameUtils.exchangeMiliSecond2Diamond((long)bh.remainTime * 1000L);
                var buildingBoostOtherDialog = new BuildingBoostOtherDialog(diamond, bh);
                InstantDialog.static_Show(buildingBoostOtherDialog,
                                          OverlayCanvasController.getIns().transform);
            }
            else if (SmartFoxConnection.isEnoughGold(this.upgradeCost) == false)
            {
                // With too little gold, the spend-diamond dialog is given cost minus gold, e.g.
                // 3000 - 1200 = 1800.
                var upgradeBuildingSpendDiamondDialogAdapter = new UpgradeBuildingSpendDiamondDialogAdapter(this.b.id, this.upgradeCost - SmartFoxConnection.gold);
                SpendDiamondDialog.static_Show(upgradeBuildingSpendDiamondDialogAdapter, OverlayCanvasController.getIns().transform);
            }
            else
            {
                HomeSceneController.instance.clientUpgradeBuilding(this.b.id);
            }
        }
        else if (type == Type.Instant)
        {
            // Diamonds are checked against the cached instantCost, which is also the amount handed
            // to the instant dialog.
            if (SmartFoxConnection.isEnoughDiamond(this.instantCost) == false)
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
            else
            {
                BuildingInstantDialogAdapter dialogAdapter = new BuildingInstantDialogAdapter(this.b, this.instantCost);
                InstantDialog.static_Show(dialogAdapter, OverlayCanvasController.getIns().transform);
            }
        }
    }
}
#endregion Renamed Rune Statue Ofence - Defence
