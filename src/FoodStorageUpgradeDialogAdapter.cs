/*
 * Fills the upgrade dialog for a food storage building and handles its Upgrade and Instant
 * buttons. Rows 0-3 show storage capacity and rows 4-7 experience gain, while the title, note,
 * prefab path and build time describe the next level. getUpgradeCost and getInstantCost cache the
 * prices they display, and onClicked spends from those caches. Each getter must therefore run
 * before its button is clicked, or the cached value is still 0.
 */
using System;
using UnityEngine;

public class FoodStorageUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
	private FoodStorageV2 b;

	private int upgradeCost;

	private int instantCost;

	public FoodStorageUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public FoodStorageUpgradeDialogAdapter(BuildingV2 b)
	{
		// The as cast leaves b null for a building that is not a FoodStorageV2, and every member
		// below reads b.
		this.b = b as FoodStorageV2;
	}

	public override string getInfoUpgrade0()
	{
		return new Left1FoodStorageInfo().getText();
	}

	public override string getInfoUpgrade1()
	{
		return "&b;";
	}

	public override string getInfoUpgrade2()
	{
		return b.getHoldMax(false).ToString();
	}

	public override string getInfoUpgrade3()
	{
		int gainHoldMax = b.getGainHoldMax();
		if (gainHoldMax > 0)
		{
			return gainHoldMax.ToString();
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
		int gainXP = b.getGainXP();
		if (gainXP > 0)
		{
			return gainXP.ToString();
		}
		return base.getInfoUpgrade2();
	}

	public override string getNote()
	{
		int maxLevel = BattleConstant.getInt("Max HQ Level");
		// The level is reduced by 1 before the comparison. With a max of 10, level 11 gets the max
		// note (11 - 1 >= 10), while level 10 goes on to the castle-level check.
		if (b.level - 1 >= maxLevel)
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
		if (b.level == 0)
		{
			return new TitleBuildFoodStorge().getText();
		}
		return new TitleUpgradeFoodStorage(b.level + 1).getText();
	}

	public override string getUpgradeCost()
	{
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
		int diamondForRes = GameUtils.exchangeRes2Diamond(ResourceType.gold, this.b.upgradeCost);
		// The diamond prices for time and for gold are summed, cut by 10% and rounded up: 30 + 12
		// = 42, times 0.9 is 37.8, giving 38.
		instantCost = Mathf.CeilToInt(((float)diamondForTime + (float)diamondForRes) * 0.9f);
		return instantCost.ToString();
	}

	public override string getPath()
	{
		int nextLevel = b.level + 1;
		// A next level below 4 uses folder 1, 4-6 use 4, 7-9 use 7, and 10 or more use 10. A level
		// 5 storage has next level 6, so it gives folder 4.
		int nextSpriteState = ((nextLevel < 10) ? ((nextLevel < 7) ? ((nextLevel >= 4) ? 4 : 1) : 7) : 10);
		return string.Format("Prefabs/Buildings/FoodStorage/{0}/UI_FoodStorage", nextSpriteState);
	}

	public override string getTime()
	{
		// buildTime is in milliseconds, as its use with the millisecond converter shows, so it is
		// divided by 1000 for the formatter.
		return GameUtils.formatDateTime((float)b.buildTime / 1000f, false);
	}

	public override void onClicked(Type type)
	{
		// The first check that applies shows its dialog and returns, in this order: a pending
		// server command, busy builders, then missing gold. Only when none apply does the upgrade
		// start.
		if (type == Type.Upgrade)
		{
			if (HomeSceneController.instance.isSendingCommand2Server())
			{
				new BuildingSendFinishUpgradeTracking().tracking();
				new BuildingSendingFinishNotificationAdapter().show();
				return;
			}
			if (HomeSceneController.instance.isBuildersAreBusy())
			{
				BuildingV2 buildingUpgradingHaveSmallestRemainTime = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
				int amount = GameUtils.exchangeMiliSecond2Diamond((long)buildingUpgradingHaveSmallestRemainTime.remainTime * 1000L);
				BuildingBoostOtherDialog dialog = new BuildingBoostOtherDialog(amount, buildingUpgradingHaveSmallestRemainTime);
				global::InstantDialog.static_Show(dialog, OverlayCanvasController.getIns().transform);
				return;
			}
			if (!SmartFoxConnection.isEnoughGold(upgradeCost))
			{
				// Passes the gold shortfall: a cost of 5000 with 3200 gold passes 1800.
				UpgradeBuildingSpendDiamondDialogAdapter adapter = new UpgradeBuildingSpendDiamondDialogAdapter(b.id, upgradeCost - SmartFoxConnection.gold);
				SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
				return;
			}
			HomeSceneController.instance.clientUpgradeBuilding(b.id);
		}
		else if (type == Type.Instant)
		{
			if (!SmartFoxConnection.isEnoughDiamond(instantCost))
			{
				GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
				return;
			}
			BuildingInstantDialogAdapter dialogAdapter = new BuildingInstantDialogAdapter(b, instantCost);
			global::InstantDialog.static_Show(dialogAdapter, OverlayCanvasController.getIns().transform);
		}
	}
}
