/*
 * Backs the castle's upgrade dialog: the dialog pulls its title, note, prefab path, build time,
 * prices and a run of numbered info slots from these getters, and sends button presses back
 * through onClicked. getUpgradeCost and getInstantCost store the prices they display in fields
 * that onClicked then acts on, so they have to run before a click is handled. The two title
 * classes at the end supply the localized heading, and the upgrade one carries the target level.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;

#region CastleCore class
public class CastleUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// The constructor casts with as, so a building that is not a CastleV2 leaves this null, and
    /// the getters then throw NullReferenceException.
    /// </summary>
    private CastleV2 b;
    /// <summary>
    /// Both prices are written only by their getters and read by onClicked; they stay at zero until
    /// those getters run.
    /// </summary>
    private int instantCost;
    private int upgradeCost;

    public CastleUpgradeDialogAdapter(BuildingV2 b)
        : base()
    {
        this.b = b as CastleV2;
    }

    public override string getTitle()
    {
        // Level 0 gets the fixed level-1 build heading; any other level gets the upgrade heading
        // for level + 1, e.g. level 4 gives 5.
        if (this.b.level == 0)
        {
            return new TitleBuildCastle().getText();
        }

        return new TitleUpgradeCastle(this.b.level + 1).getText();
    }

    public override string getNote()
    {
        // The cap is checked first, so at or above the configured maximum the max note shows even
        // if BuildingManager would also refuse. A refusal then names the required user level, and
        // the base note appears only after both checks pass.
        int maxLevel = BattleConstant.getInt("Max HQ Level");
        if (this.b.level >= maxLevel)
        {
            return new NoteMaxCastle().getText();
        }

        if (BuildingManager.upgradable(this.b.id, this.b.level) == false)
        {
            return new NoteNeedEXPLevel(this.b.requiredUserLevel).getText();
        }

        return base.getNote();
    }

    public override string getPath()
    {
        // The folder follows the target level, bucketed down to 1, 4, 7 or 10: level 5 targets 6,
        // which lands in bucket 4 and yields Prefabs/Buildings/Castle/4/UI_Castle; level 9 and
        // above yield folder 10.
        int currentLevel = this.b.level + 1;
        int pathNumber;
        if (currentLevel >= 10)
        {
            pathNumber = 10;
        }
        else if (currentLevel >= 7)
        {
            pathNumber = 7;
        }
        else if (currentLevel >= 4)
        {
            pathNumber = 4;
        }
        else
        {
            pathNumber = 1;
        }

        return string.Format("Prefabs/Buildings/Castle/{0}/UI_Castle", pathNumber);
    }

    public override string getTime()
    {
        return GameUtils.formatDateTime(this.b.buildTime / 1000f, false);
    }

    public override string getUpgradeCost()
    {
        // Caches the price for onClicked, then wraps it in a red rich-text color tag when gold
        // falls short, e.g. <color=red>1500</color>.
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
        // Sums the diamond prices of the build time and of the gold cost, takes nine tenths and
        // rounds up: 30 + 15 = 45, times 0.9 is 40.5, so 41 is stored for onClicked and shown.
        int instantPart1 = GameUtils.exchangeMiliSecond2Diamond(this.b.buildTime);
        int instantPart2 = GameUtils.exchangeRes2Diamond(ResourceType.gold, this.b.upgradeCost);
        this.instantCost = Mathf.CeilToInt((instantPart1 + instantPart2) * .9f);
        return this.instantCost.ToString();
    }

    public override string getInfoUpgrade0()
    {
        return new Left1CastleInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&g;";
    }

    public override string getInfoUpgrade2()
    {
        return this.b.getGoldCapacity(false).ToString();
    }

    public override string getInfoUpgrade3()
    {
        // A gain is shown only when it is positive; zero or less falls back to the base class's
        // value for the slot.
        int gainGold = this.b.getGainGoldCapacity();
        if (gainGold > 0)
        {
            return gainGold.ToString();
        }

        return base.getInfoUpgrade3();
    }

    public override string getInfoUpgrade4()
    {
        return new Left2CastleInfo().getText();
    }

    public override string getInfoUpgrade5()
    {
        return "&b;";
    }

    public override string getInfoUpgrade6()
    {
        return this.b.getFoodCapacity(false).ToString();
    }

    public override string getInfoUpgrade7()
    {
        int gainFood = this.b.getGainFoodCapacity();
        if (gainFood > 0)
        {
            return gainFood.ToString();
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
        return string.Empty;
    }

    public override string getInfoUpgrade11()
    {
        int xpGain = this.b.getGainXP();
        if (xpGain > 0)
        {
            return xpGain.ToString();
        }

        return base.getInfoUpgrade11();
    }

    public override Sprite[] getUnlockSprite()
    {
        ISFSObject isfsObject = RuntimeCenterData.BUILD_LIMIT;
        // Build limits are looked up under the next level's number as a string key; when there is
        // no entry for that level the result is an empty array, not null.
        ISFSObject levelData = isfsObject.GetSFSObject((this.b.level + 1).ToString());
        if (levelData == null)
        {
            return new Sprite[0];
        }

        string[] keys = levelData.GetKeys();
        Sprite[] sprites = new Sprite[keys.Length];
        string type;
        int x = 0;

        for (int i = 0; i < keys.Length; i++)
        {
            // Keys are parsed as ints, so a non-numeric key throws FormatException. The value
            // divided by 10 picks the type name, and for the four listed type values the last
            // digit is appended: key 123 uses the name for 12 and, if its type matches, becomes
            // name_3.
            x = int.Parse(keys[i]);
            string name = BuildingManager.getBuildingTypeName(x / 10);
            int y = BuildingManager.getBuildingType(x);
            if (y == 6 || y == 5 || y == 10 || y == 15)
            {
                type = name + "_" + x % 10;
            }
            else
            {
                type = name;
            }

            // The array has one slot per key in key order; a slot is left null when the atlas has
            // no sprite for that name.
            Sprite sprite = HQUnlockAtlas.getBuildingSprite(type);
            if (sprite == null)
            {
                sprites[i] = null;
            }
            else
            {
                sprites[i] = sprite;
            }
        }

        return sprites;
    }

    public override void onClicked(BaseUpgradeDialogAdapter.Type type)
    {
        if (type == BaseUpgradeDialogAdapter.Type.Upgrade)
        {
            // Checks run in order. A pending server command only shows a notice. Busy builders
            // lead to a boost offer for the upgrade with the least time left, with remainTime cast
            // to long before the times-1000 multiply so the product cannot overflow int. Gold is
            // checked next, and only then is the upgrade requested.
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
                // The spend-diamond dialog gets only the shortfall against the cached price, e.g.
                // cost 5000 with 3200 gold passes 1800.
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
            // The cached instantCost is both the amount checked against diamonds and the amount
            // handed to the instant dialog.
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

/// <summary>
/// Fixed heading for level 0; each override returns one language's text, which callers read through
/// getText.
/// </summary>
public class TitleBuildCastle : BaseLanguageAdapter
{

    public TitleBuildCastle() : base()
    {
    }

    protected override string getSpanishText()
    {
        return "Construir Castillo Nivel 1";
    }

    protected override string getRussianText()
    {
        return "Построить Замок Уровня 1";
    }

    protected override string getEnglishText()
    {
        return "Build Castle Level 1";
    }

    protected override string getItalianText()
    {
        return "Build Castle Level 1";
    }

    protected override string getChineseSimpleText()
    {
        return "Build Castle Level 1";
    }

    protected override string getChineseTradText()
    {
        return "Build Castle Level 1";
    }

    protected override string getJapaneseText()
    {
        return "Build Castle Level 1";
    }

    protected override string getGermanText()
    {
        return "Build Castle Level 1";
    }

    protected override string getFrenchText()
    {
        return "Build Castle Level 1";
    }

    protected override string getVietNamText()
    {
        return "Xây dựng lâu dài level 1";
    }

    protected override string getDutchText()
    {
        return "Kasteel upgraden naar niveau 1";
    }
}

/// <summary>
/// Formats the target level kept in b into each language, e.g. 5 gives Upgrade Castle To Level 5 in
/// English.
/// </summary>
public class TitleUpgradeCastle : BaseLanguageAdapter
{
    private int b;

    public TitleUpgradeCastle(int b)
        : base()
    {
        this.b = b;
    }

    protected override string getSpanishText()
    {
        return string.Format("Mejorar castillo a nivel {0}", this.b);
    }

    protected override string getRussianText()
    {
        return string.Format("Улучшить Замок до Уровня {0}", this.b);
    }

    protected override string getEnglishText()
    {
        return string.Format("Upgrade Castle To Level {0}", this.b);
    }

    protected override string getItalianText()
    {
        return string.Format("Aggiorna il Castello al Livello {0}", this.b);
    }

    protected override string getChineseSimpleText()
    {
        return string.Format("将城堡升级至{0}级", this.b);
    }

    protected override string getChineseTradText()
    {
        return string.Format("將城堡升級至{0}級", this.b);
    }

    protected override string getJapaneseText()
    {
        return string.Format("城塞をレベル{0}ににアップグレードする", this.b);
    }

    protected override string getGermanText()
    {
        return string.Format("Verbessere Schloss auf Level {0}", this.b);
    }

    protected override string getFrenchText()
    {
        return string.Format("Améliorer Château au niveau {0}", this.b);
    }

    protected override string getVietNamText()
    {
        return string.Format("Nâng cấp lâu đài lên level {0}", this.b);
    }

    protected override string getDutchText()
    {
        return string.Format("Kasteel upgraden naar niveau {0}", this.b);
    }

    protected override string getTurkishText()
    {
        return string.Format("Kaleyi {0}.Seviyeye geliştir", this.b);
    }
}
#endregion
