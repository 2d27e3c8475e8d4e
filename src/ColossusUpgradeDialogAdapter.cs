/*
 * Drives the upgrade dialog for the offensive colossus, built on a StatueV2. The getters feed the
 * dialog's title, note, prefab path, time, prices and four pairs of info slots, and onClicked
 * handles the Upgrade and Instant buttons. The prices shown are stored in fields that onClicked
 * later reads, so the cost getters must run first. TitleUpgradeColosusATK supplies the localized
 * heading with the target level.
 */
using UnityEngine;

#region Colossus
public class ColossusUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// Cast with as; any other building class leaves this null, and the getters then throw
    /// NullReferenceException.
    /// </summary>
    private StatueV2 b;
    private int upgradeCost;
    private int instantCost;

    public ColossusUpgradeDialogAdapter(BuildingV2 b) : base()
    {
        this.b = b as StatueV2;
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
        // The rune capacity gain is shown only when it is positive; otherwise a value from the
        // base class is returned.
        int gainValue = this.b.getGainMaxRune();
        if (gainValue > 0)
        {
            return gainValue.ToString();
        }
        return base.getInfoUpgrade11();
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
        // The cap test uses level - 1. With a maximum of 10, level 11 shows the max note, while
        // level 10 still reaches the upgradable check, whose failure names the required castle
        // level.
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
        // There is no build heading here: every level, including 0, gets the upgrade heading for
        // level + 1.
        return new TitleUpgradeColosusATK(this.b.level + 1).getText();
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
        // Nine tenths of the summed diamond prices, rounded up: 20 + 9 = 29 gives 26.1 and so 27,
        // stored for the Instant button.
        this.instantCost = Mathf.CeilToInt((instantPart1 + instantPart2) * .9f);
        return this.instantCost.ToString();
    }

    public override string getPath()
    {
        // The prefab folder is keyed by the building id, so the path does not change with level.
        return string.Format("Prefabs/Buildings/Colossus/{0}/UI_Colossus", this.b.id);
    }

    public override string getTime()
    {
        return GameUtils.formatDateTime(this.b.buildTime / 1000f, false);
    }

    public override void onClicked(BaseUpgradeDialogAdapter.Type type)
    {
        if (type == BaseUpgradeDialogAdapter.Type.Upgrade)
        {
            // Checked in order: a pending server command, then busy builders (boost the upgrade
            // with the shortest remaining time), then a gold shortfall (spend-diamond dialog with
            // cost minus gold), then the upgrade request itself.
            if (HomeSceneController.instance.isSendingCommand2Server())
            {
                new BuildingSendFinishUpgradeTracking().tracking();
                new BuildingSendingFinishNotificationAdapter().show();
            }
            else if (HomeSceneController.instance.isBuildersAreBusy())
            {
                BuildingV2 bh = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
                int diamond = GameUtils.exchangeMiliSecond2Diamond((long)bh.remainTime * 1000L);
                var buildingBoostOtherDialog = new BuildingBoostOtherDialog(diamond, bh);
                InstantDialog.static_Show(buildingBoostOtherDialog,
                                          OverlayCanvasController.getIns().transform);
            }
            else if (SmartFoxConnection.isEnoughGold(this.upgradeCost) == false)
            {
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
            // When diamonds do not cover the cached instant price, the get-more dialog opens;
            // otherwise the instant dialog gets the building and that same price.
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
#endregion Colossus

/// <summary>
/// Formats the target level into each language's heading; callers get the text through getText.
/// </summary>
public class TitleUpgradeColosusATK : BaseLanguageAdapter
{
    private int b;

    public TitleUpgradeColosusATK(int b) : base()
    {
        this.b = b;
    }

    protected override string getSpanishText()
    {
        return string.Format("Mejorar coloso de ataque a nivel {0}", this.b);
    }

    protected override string getRussianText()
    {
        return string.Format("Улучшить Атакующий Колосс до Уровня {0}", this.b);
    }

    protected override string getEnglishText()
    {
        return string.Format("Upgrade Offensive Colossus To Level {0}", this.b);
    }

    protected override string getItalianText()
    {
        return string.Format("Aggiorna il Colosso D'Attacco al Livello {0}", this.b);
    }

    protected override string getChineseSimpleText()
    {
        return string.Format("将攻击性巨人升级至{0}级", this.b);
    }

    protected override string getChineseTradText()
    {
        return string.Format("升級攻勢級別{0}級", this.b);
    }

    protected override string getJapaneseText()
    {
        return string.Format("攻めの巨像をレベル{0}にアップグレードする", this.b);
    }

    protected override string getGermanText()
    {
        return string.Format("Verbessere Offensiven Koloss auf Level {0}", this.b);
    }

    protected override string getFrenchText()
    {
        return string.Format("Améliorer Colosse d'Attaque au niveau {0}", this.b);
    }

    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp Tượng tấn công lên level {0}", this.b);
    }

    protected override string getDutchText()
    {
        return string.Format("Upgrade OffensiveColossus naar niveau {0}", this.b);
    }

    protected override string getTurkishText()
    {
        return string.Format("Saldırgan Dev Heykeli {0}.Seviyeye geliştir", this.b);
    }
}
