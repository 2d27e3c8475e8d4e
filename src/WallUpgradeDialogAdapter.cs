/*
 * Shared base for the gate upgrade dialogs. getGate keeps the building in b and the same object
 * cast to GateV2 in g, and the derived adapters call it from their constructors. This class fills
 * the health rows 0-3 and the experience rows 8-11, leaving rows 4-7 to the derived gate classes.
 * It also supplies the note, prefab path, time, prices and button handling. getUpgradeCost and
 * getInstantCost cache the prices that onClicked spends, so each must run before its button is
 * clicked.
 */
using UnityEngine;

public class WallUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
	public BuildingV2 b;

	private int instantCost;

	private int upgradeCost;

	public GateV2 g;

	public virtual void getGate(BuildingV2 b)
	{
		this.b = b;
		// g is null when the building is not a GateV2, and the stat rows read g.
		g = b as GateV2;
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

	public override string getPath()
	{
		// The id fills both placeholders: id 5 gives Prefabs/Buildings/Gate/5/UI_Gate_5.
		return string.Format("Prefabs/Buildings/Gate/{0}/UI_Gate_{0}", b.id);
	}

	public override string getTime()
	{
		return GameUtils.formatDateTime((float)b.buildTime / 1000f, false);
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
		// Example: a = 40 and c = 7 give 47 × 0.9 = 42.3, which is rounded up, so 43 is cached for
		// the Instant button.
		instantCost = Mathf.CeilToInt(((float)a + (float)c) * 0.9f);
		return instantCost.ToString();
	}

	public override string getInfoUpgrade0()
	{
		return new Left1GateInfoHealth().getText();
	}

	public override string getInfoUpgrade1()
	{
		return "&h;";
	}

	public override string getInfoUpgrade2()
	{
		return g.getHealth(false).ToString();
	}

	public override string getInfoUpgrade3()
	{
		// Unlike the other gain rows, the health gain is printed whatever its value, 0 included.
		return g.getGainHealth().ToString();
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
		int gainXP = b.getGainXP();
		if (gainXP > 0)
		{
			return gainXP.ToString();
		}
		// A gain of 0 or less shows the base class's slot-3 text.
		return base.getInfoUpgrade3();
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
				int amount = GameUtils.exchangeMiliSecond2Diamond((long)buildingUpgradingHaveSmallestRemainTime.remainTime * 1000L);
				BuildingBoostOtherDialog dialog = new BuildingBoostOtherDialog(amount, buildingUpgradingHaveSmallestRemainTime);
				global::InstantDialog.static_Show(dialog, OverlayCanvasController.getIns().transform);
				return;
			}
			if (!SmartFoxConnection.isEnoughGold(upgradeCost))
			{
				// The spend-diamond dialog gets the shortfall, cost minus current gold: a cost of
				// 800 with 650 gold passes 150.
				UpgradeBuildingSpendDiamondDialogAdapter adapter = new UpgradeBuildingSpendDiamondDialogAdapter(b.id, upgradeCost - SmartFoxConnection.gold);
				SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
				return;
			}
			HomeSceneController.instance.clientUpgradeBuilding(b.id);
		}
		else if (type == Type.Instant)
		{
			// Checks the diamond price cached by getInstantCost; the confirmation dialog receives
			// the same value.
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
