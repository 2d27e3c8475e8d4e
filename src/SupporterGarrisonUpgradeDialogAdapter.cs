/*
 * Fills the upgrade dialog for a support defence camp and handles its Upgrade and Instant buttons.
 * The building is cast to DefCamV2. Rows 0-3 show troop capacity and rows 4-7 experience, and each
 * gain is shown only when positive. getUpgradeCost and getInstantCost cache the prices they
 * display, and onClicked checks and spends those cached values, so each getter must run before its
 * button acts on a real price.
 */
using System;
using UnityEngine;

public class SupporterGarrisonUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
	private DefCamV2 b;

	private int upgradeCost;

	private int instantCost;

	public SupporterGarrisonUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public SupporterGarrisonUpgradeDialogAdapter(BuildingV2 b)
	{
		// The as cast leaves b null for any building that is not a DefCamV2.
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
		return b.getTroopCapacity(false).ToString();
	}

	public override string getInfoUpgrade3()
	{
		int troopCapacity = b.getGainTroopCapacity();
		if (troopCapacity > 0)
		{
			return troopCapacity.ToString();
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
		// A gain of 0 or less falls back to the base class's slot-11 text.
		return base.getInfoUpgrade11();
	}

	public override string getNote()
	{
		int maxLevel = BattleConstant.getInt("Max HQ Level");
		// The level minus 1 is compared to the max HQ level. At a max of 10, level 11 gets the max
		// note and level 10 moves on to the castle-level check.
		if (b.level - 1 >= maxLevel)
		{
			return new NoteMaxCastle().getText();
		}
		if (!BuildingManager.upgradable(b.id, b.level))
		{
			// Called with no arguments, string.Format passes the note text through but reads any
			// braces in it as format syntax.
			return string.Format(new NoteNeedCastle(b.requiredCastleLevel).getText());
		}
		return base.getNote();
	}

	public override string getTitle()
	{
		if (b.level == 0)
		{
			return new TitleBuildSupporterDefenceCamp().getText();
		}
		return new TitleUpgradeSupporterDefenCamp(b.level + 1).getText();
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
		int a = GameUtils.exchangeMiliSecond2Diamond(b.buildTime);
		int c = GameUtils.exchangeRes2Diamond(ResourceType.gold, this.b.upgradeCost);
		// Diamonds for time plus diamonds for gold, minus 10% and rounded up: a = 20 and c = 5
		// give 25 × 0.9 = 22.5, so 23.
		instantCost = Mathf.CeilToInt(((float)a + (float)c) * 0.9f);
		return instantCost.ToString();
	}

	public override string getPath()
	{
		// The building id picks the folder and the next level down is fixed at 1: id 7 gives
		// Prefabs/Buildings/DefenceCamp/7/1/UI_DefenceCamp.
		return string.Format("Prefabs/Buildings/DefenceCamp/{0}/{1}/UI_DefenceCamp", b.id, 1);
	}

	public override string getTime()
	{
		return GameUtils.formatDateTime((float)b.buildTime / 1000f, false);
	}

	public override void onClicked(Type type)
	{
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
				// Prices a boost of the upgrading building nearest completion, converting its
				// remainTime to milliseconds in long arithmetic.
				int amount = GameUtils.exchangeMiliSecond2Diamond((long)buildingUpgradingHaveSmallestRemainTime.remainTime * 1000L);
				BuildingBoostOtherDialog dialog = new BuildingBoostOtherDialog(amount, buildingUpgradingHaveSmallestRemainTime);
				global::InstantDialog.static_Show(dialog, OverlayCanvasController.getIns().transform);
				return;
			}
			if (!SmartFoxConnection.isEnoughGold(upgradeCost))
			{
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
