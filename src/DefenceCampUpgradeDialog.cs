/*
 * Holds the localized headings for the two garrison kinds and the upgrade dialog adapter for the
 * reaper garrison. The build headings are fixed level-1 texts, and the upgrade headings format the
 * target level into each language. ReaperGarrisonUpgradeDialogAdapter picks the build or upgrade
 * reaper heading by level and feeds the dialog's slots from a DefCamV2. It caches the displayed
 * prices for onClicked, which routes the Upgrade and Instant buttons through ordered checks on
 * server state, builders, gold and diamonds.
 */
using System;
using UnityEngine;

#region Reaper Garrison
/// <summary>
/// Fixed level-1 heading with one override per language; callers read it through getText.
/// </summary>
public class TitleBuildReaperDefenceCamp : BaseLanguageAdapter
{
    public TitleBuildReaperDefenceCamp() : base()
    {
    }

    protected override string getSpanishText()
    {
        return "Construir guarnición segadora de nivel 1";
    }

    protected override string getRussianText()
    {
        return "Построить Жнец-гарнизон Уровня 1";
    }

    protected override string getEnglishText()
    {
        return "Build Reaper Garrison To Level 1";
    }

    protected override string getItalianText()
    {
        return "Costruisci la Guarnigione Mietitrice al Livello 1";
    }

    protected override string getChineseSimpleText()
    {
        return "建造收割者驻军到1级";
    }

    protected override string getChineseTradText()
    {
        return "建造收割者駐軍到1級";
    }

    protected override string getJapaneseText()
    {
        return "死神の駐屯地 レベル1を作る";
    }

    protected override string getGermanText()
    {
        return "Baue Reaper-Garnison Level 1";
    }

    protected override string getFrenchText()
    {
        return "Construire Garnison de Faucheur au niveau 1";
    }

    protected override string getVietNamText()
    {
        return "Xây dựng trại lính súng binh level 1";
    }

    protected override string getDutchText()
    {
        return "bouw Reaper Garrison naar niveau 1";
    }

    protected override string getTurkishText()
    {
        return "Biçici Garnizonunu inşa et";
    }
}

/// <summary>
/// Same shape as the reaper build heading, carrying the supporter garrison's text in each language.
/// </summary>
public class TitleBuildSupporterDefenceCamp : BaseLanguageAdapter
{
    public TitleBuildSupporterDefenceCamp() : base()
    {
    }

    protected override string getSpanishText()
    {
        return "Construir guarnición defensora de nivel 1";
    }

    protected override string getRussianText()
    {
        return "Построить Вспомогательный гарнизон Уровня 1";
    }

    protected override string getEnglishText()
    {
        return "Build Supporter Garrison To Level 1";
    }

    protected override string getItalianText()
    {
        return "Costruisci la Guarnigione di Supporto al Livello 1";
    }

    protected override string getChineseSimpleText()
    {
        return "建立支持者驻军到1级";
    }

    protected override string getChineseTradText()
    {
        return "建立支持者駐軍到1級";
    }

    protected override string getJapaneseText()
    {
        return "援護部隊の駐屯地 レベル1を作る";
    }

    protected override string getGermanText()
    {
        return "Baue Helfer-Garnison Level 1";
    }

    protected override string getFrenchText()
    {
        return "Construire Garnison de Support au niveau 1";
    }

    protected override string getVietNamText()
    {
        return "Xây dựng trại lính cung binh level 1";
    }

    protected override string getDutchText()
    {
        return "bouw Supporter Garrison naar niveau 1";
    }

    protected override string getTurkishText()
    {
        return "Destekçi Garnizonunu inşa et";
    }
}

/// <summary>
/// Keeps the target level passed by the caller and formats it into each language, e.g. 3 gives
/// Upgrade Reaper Garrison To Level 3.
/// </summary>
public class TitleUpgradeReaperDefenceCamp : BaseLanguageAdapter
{
    private int b;

    public TitleUpgradeReaperDefenceCamp(int b) : base()
    {
        this.b = b;
    }

    protected override string getSpanishText()
    {
        return string.Format("Mejorar guarnición segadora a nivel {0}", this.b);
    }

    protected override string getRussianText()
    {
        return string.Format("Улучшить Гарнизон Рипперов до Уровня {0}", this.b);
    }

    protected override string getEnglishText()
    {
        return string.Format("Upgrade Reaper Garrison To Level {0}", this.b);
    }

    protected override string getItalianText()
    {
        return string.Format("Aggiorna la Guarnigione Mietitrice al Livello {0}", this.b);
    }

    protected override string getChineseSimpleText()
    {
        return string.Format("升级收割机驻军到{0}级", this.b);
    }

    protected override string getChineseTradText()
    {
        return string.Format("升級收割機駐軍到{0}級", this.b);
    }

    protected override string getJapaneseText()
    {
        return string.Format("死神の駐屯地をレベル{0}にアップグレードする", this.b);
    }

    protected override string getGermanText()
    {
        return string.Format("Verbessere Reaper-Garnison auf Level {0}", this.b);
    }

    protected override string getFrenchText()
    {
        return string.Format("Améliorer Garnison de Faucheur au niveau {0}", this.b);
    }

    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp trại lính súng binh lên level {0}", this.b);
    }

    protected override string getDutchText()
    {
        return string.Format("Upgrade Reaper Garrison naar niveau {0}", this.b);
    }

    protected override string getTurkishText()
    {
        return string.Format("Biçici Garnizonunu {0}.Seviyeye geliştir", this.b);
    }
}

/// <summary>
/// Supporter counterpart of the reaper upgrade heading; the stored level fills {0} in every
/// override.
/// </summary>
public class TitleUpgradeSupporterDefenCamp : BaseLanguageAdapter
{
    private int b;

    public TitleUpgradeSupporterDefenCamp(int b) : base()
    {
        this.b = b;
    }

    protected override string getSpanishText()
    {
        return string.Format("Mejorar guarnición defensora a nivel {0}", this.b);
    }

    protected override string getRussianText()
    {
        return string.Format("Улучшить вспомогательный гарнизон до Уровня {0}", this.b);
    }

    protected override string getEnglishText()
    {
        return string.Format("Upgrade Supporter Garrison To Level {0}", this.b);
    }

    protected override string getItalianText()
    {
        return string.Format("Aggiorna la Guarnigione di Supporto al Livello {0}", this.b);
    }

    protected override string getChineseSimpleText()
    {
        return string.Format("升级支持者驻军至{0}级", this.b);
    }

    protected override string getChineseTradText()
    {
        return string.Format("升級支持者駐軍至{0}級", this.b);
    }

    protected override string getJapaneseText()
    {
        return string.Format("援護部隊の駐屯地をレベル{0}にアップグレードする", this.b);
    }

    protected override string getGermanText()
    {
        return string.Format("Verbessere Helfer-Garnison auf Level {0}", this.b);
    }

    protected override string getFrenchText()
    {
        return string.Format("Améliorer Garnison de Support au niveau {0}", this.b);
    }

    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp trại lính cung binh lên level {0}", this.b);
    }

    protected override string getDutchText()
    {
        return string.Format("Upgrade Supporter Garrison naar niveau {0}", this.b);
    }

    protected override string getTurkishText()
    {
        return string.Format("Destekçi Garnizonunu {0}.Seviyeye geliştir", this.b);
    }
}

public class ReaperGarrisonUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// Cast with as from the given building; a building of another class leaves it null, and every
    /// getter then throws NullReferenceException.
    /// </summary>
    private DefCamV2 b;
    /// <summary>
    /// upgradeCost and instantCost are set only by getUpgradeCost and getInstantCost and then read
    /// by onClicked, so they hold zero until those getters run.
    /// </summary>
    private int upgradeCost;
    private int instantCost;

    /// <summary>
    /// Resolves the id through HomeSceneController and delegates to the building constructor, so an
    /// id that resolves to null or to another building class ends with a null b.
    /// </summary>
    public ReaperGarrisonUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public ReaperGarrisonUpgradeDialogAdapter(BuildingV2 b) : base()
    {
        this.b = b as DefCamV2;
    }

    public override string getInfoUpgrade0()
    {
        return new Left1DefCampInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&u;";
    }

    public override string getInfoUpgrade2()
    {
        return this.b.getTroopCapacity(false).ToString();
    }

    public override string getInfoUpgrade3()
    {
        // The troop capacity gain is shown only when it is positive; otherwise the base class
        // value for slot 3 is used.
        int gainValue = this.b.getGainTroopCapacity();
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
        // The cap compares level - 1 with the configured maximum, so with a maximum of 10 the max
        // note appears from level 11. A level that BuildingManager refuses shows the castle level
        // it requires.
        int maxLevel = BattleConstant.getInt("Max HQ Level");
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
        // Level 0 shows the fixed build heading; any other level shows the upgrade heading for
        // level + 1.
        if (b.level == 0)
        {
            return new TitleBuildReaperDefenceCamp().getText();
        }

        return new TitleUpgradeReaperDefenceCamp(this.b.level + 1).getText();
    }

    public override string getUpgradeCost()
    {
        this.upgradeCost = this.b.upgradeCost;
        // Caches the price for onClicked, and wraps it in a red rich-text color tag when gold is
        // insufficient.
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
        // The instant price is the two diamond conversions summed, scaled by 0.9 and rounded up:
        // 50 + 12 = 62 gives 55.8, stored as 56.
        this.instantCost = Mathf.CeilToInt((instantPart1 + instantPart2) * .9f);
        return this.instantCost.ToString();
    }

    public override string getPath()
    {
        // The second folder segment is the literal 1, so every level of a garrison with a given id
        // loads the same prefab.
        return string.Format("Prefabs/Buildings/DefenceCamp/{0}/{1}/UI_DefenceCamp", this.b.id, 1);
    }

    public override string getTime()
    {
        // buildTime is divided by 1000 before formatting, while getInstantCost passes it undivided
        // to exchangeMiliSecond2Diamond.
        return GameUtils.formatDateTime(this.b.buildTime / 1000f, false);
    }

    public override void onClicked(BaseUpgradeDialogAdapter.Type type)
    {
        if (type == BaseUpgradeDialogAdapter.Type.Upgrade)
        {
            // A pending server command ends the click with a tracking call and a notice; no other
            // check runs.
            if (HomeSceneController.instance.isSendingCommand2Server())
            {
                new BuildingSendFinishUpgradeTracking().tracking();
                new BuildingSendingFinishNotificationAdapter().show();
            }
            else if (HomeSceneController.instance.isBuildersAreBusy())
            {
                // With builders busy, the boost offer targets the upgrade closest to finishing.
                // remainTime is cast to long before the times-1000 multiply so the product cannot
                // overflow int.
                BuildingV2 bh = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
                int diamond = GameUtils.exchangeMiliSecond2Diamond((long)bh.remainTime * 1000L);
                var buildingBoostOtherDialog = new BuildingBoostOtherDialog(diamond, bh);
                InstantDialog.static_Show(buildingBoostOtherDialog,
                                          OverlayCanvasController.getIns().transform);
            }
            else if (SmartFoxConnection.isEnoughGold(this.upgradeCost) == false)
            {
                // The diamond dialog receives only the missing gold, e.g. cost 4000 with 2500 gold
                // passes 1500.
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
            // Instant compares the cached instantCost with the diamond balance. A short balance
            // gets the get-more-diamonds dialog; otherwise the instant dialog receives the
            // building and that same amount.
            if (SmartFoxConnection.isEnoughDiamond(this.instantCost) == false)
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
            else
            {
                BuildingInstantDialogAdapter dialogAdapter = new BuildingInstantDialogAdapter(this.b,this.instantCost);
                InstantDialog.static_Show(dialogAdapter ,OverlayCanvasController.getIns().transform);
            }
        }
    }
}
#endregion
