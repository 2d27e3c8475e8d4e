/*
 * Drives the upgrade dialog for a gunship and is constructed only from a building object. Slots
 * 0–3 show maximum mana as label, token, current value and growth, and slots 4–7 show experience
 * the same way with an empty value. getUpgradeCost and getInstantCost cache their prices in fields
 * that onClicked reads later, so the dialog must call both before a button press.
 */
using System;
using UnityEngine;

public class GunShipUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
    /// <summary>
    /// Filled by an as-cast; a building that is not a GunshipV2 leaves this null, and every getter
    /// then throws.
    /// </summary>
    private GunshipV2 b;

    /// <summary>
    /// Written by getUpgradeCost, used by onClicked; 0 until that getter runs.
    /// </summary>
    private int upgradeCost;
    /// <summary>
    /// Written by getInstantCost, used by the instant branch of onClicked.
    /// </summary>
    private int instantCost;

    public GunShipUpgradeDialogAdapter(BuildingV2 b)
    {
        this.b = b as GunshipV2;
    }

    public override string getInfoUpgrade0()
    {
        return new Left1GunShipInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&m;";
    }

    public override string getInfoUpgrade2()
    {
        return b.getMaxMana(false).ToString();
    }

    public override string getInfoUpgrade3()
    {
        // A positive mana gain is printed; otherwise the base slot text is used.
        int growthHoldMax = b.getGainMaxMana();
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
        // Experience has no current value to show, so the slot stays empty.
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
        // A level more than one past the configured HQ maximum shows the max note first. For
        // example, a maximum of 8 and level 9 gives 8 >= 8.
        if (b.level - 1 >= hallLevelMax)
        {
            return new NoteMaxCastle().getText();
        }
        // Otherwise, a failed upgradable check reports the castle level this building needs.
        if (!BuildingManager.upgradable(b.id, b.level))
        {
            return new NoteNeedCastle(b.requiredCastleLevel).getText();
        }
        return base.getNote();
    }

    public override string getTitle()
    {
        // Level 0 is the unbuilt state and gets the build title; any other level titles the next
        // one.
        if (b.level == 0)
        {
            return new TitleBuildGunShip().getText();
        }
        return new TitleUpgradeGunShip(b.level + 1).getText();
    }

    public override string getUpgradeCost()
    {
        // Also caches the price for onClicked; unaffordable prices are returned inside a red
        // rich-text colour tag.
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
        // The sum of time and gold prices is taken at 90% and rounded up: 25 + 25 = 50 gives 45.
        instantCost = Mathf.CeilToInt((diamondForTime + diamondForRes) * 0.9f);
        return instantCost.ToString();
    }

    public override string getPath()
    {
        // Picks the prefab folder from the next level: below 4 uses 1, 4–6 uses 4, 7–9 uses 7, and
        // 10 and above uses 10.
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
        return string.Format("Prefabs/Buildings/Gunship/{0}/UI_Gunship", maxIndex);
    }

    public override string getTime()
    {
        // Converts milliseconds to seconds before formatting.
        return GameUtils.formatDateTime(b.buildTime / 1000f, false);
    }

    public override void onClicked(Type type)
    {
        if (type == Type.Upgrade)
        {
            // Only the first true condition acts: a pending server command, then busy builders,
            // then missing gold, and otherwise the upgrade request.
            if (HomeSceneController.instance.isSendingCommand2Server())
            {
                new BuildingSendFinishUpgradeTracking().tracking();
                new BuildingSendingFinishNotificationAdapter().show();
            }
            else if (HomeSceneController.instance.isBuildersAreBusy())
            {
                BuildingV2 smallestRemainTime = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
                // remainTime is cast to long and then scaled by 1000 to milliseconds for the
                // diamond price of speeding up that other building.
                int diamond = GameUtils.exchangeMiliSecond2Diamond((long)smallestRemainTime.remainTime * 1000);
                BuildingBoostOtherDialog dialog = new BuildingBoostOtherDialog(diamond, smallestRemainTime);
                InstantDialog.static_Show(dialog, OverlayCanvasController.getIns().transform);
            }
            else if (!SmartFoxConnection.isEnoughGold(upgradeCost))
            {
                // The dialog receives the missing gold: the cost minus current gold.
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
            // Uses the price cached by getInstantCost.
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
