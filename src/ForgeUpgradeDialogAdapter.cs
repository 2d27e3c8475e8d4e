/*
 * Fills the upgrade dialog for a forge and handles its Upgrade and Instant buttons. It shows a
 * single experience row, a title, a castle-level note, a fixed prefab folder and the build time.
 * The prices shown by getUpgradeCost and getInstantCost are cached in fields that onClicked reads,
 * so the matching getter has to run first.
 */
using System;
using UnityEngine;

public class ForgeUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
	private BuildingV2 b;

	private int upgradeCost;

	private int instantCost;

	public ForgeUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public ForgeUpgradeDialogAdapter(BuildingV2 b)
	{
		// No cast is applied, because only base BuildingV2 members are read.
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
		int gainXP = b.getGainXP();
		// A gain of 0 or less returns the base class's slot-3 text instead of a number.
		if (gainXP > 0)
		{
			return gainXP.ToString();
		}
		return base.getInfoUpgrade3();
	}

	public override string getNote()
	{
		int maxLevel = BattleConstant.getInt("Max HQ Level");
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
		// Level 0 is not built yet and gets the build title. Otherwise the title names the next
		// level, so level 3 shows 4.
		if (b.level == 0)
		{
			return new TitleBuildForge().getText();
		}
		return new TitleUpgradeForge(b.level + 1).getText();
	}

	public override string getUpgradeCost()
	{
		upgradeCost = b.upgradeCost;
		// An unaffordable cost is wrapped in a red rich-text color tag.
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
		instantCost = Mathf.CeilToInt(((float)diamondForTime + (float)diamondForRes) * 0.9f);
		return instantCost.ToString();
	}

	public override string getPath()
	{
		// The folder index is always 1, whatever the level.
		return string.Format("Prefabs/Buildings/Forge/{0}/UI_Forge", 1);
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
				// Offers to finish the upgrading building with the least remaining time. Its
				// remainTime is scaled by 1000 to milliseconds in long arithmetic before
				// conversion to diamonds.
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
			// Checks the price cached by getInstantCost, and the confirmation dialog below
			// receives that same value.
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
