/*
 * Turns a tower's building into its upgrade dialog: note, prefab path, build time, gold and
 * diamond prices, and info rows for damage and experience. getUpgradeCost and getInstantCost cache
 * the prices they return. onClicked checks the player's gold and diamonds against those cached
 * values, so both getters must run before a click, or the checks compare against 0. Subclasses
 * such as the thunder tower adapter fill the remaining rows.
 */
using UnityEngine;
using System;

public class TowerUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{

	public BuildingV2 b;

	int instantCost;
	int upgradeCost;

	public TowerV2 t;

	public TowerUpgradeDialogAdapter ()
	{
	}

	public virtual void getTower(BuildingV2 b) 
	{
		this.b = b;
		// The as cast yields null for a non-tower building, so the damage rows, which read t, need
		// a TowerV2.
		t = b as TowerV2;
	}

	public override string getNote ()
	{
		int maxLevel = BattleConstant.getInt ("Max HQ Level");
		// Assuming a cap of 10, a level-11 building gives 10 >= 10 and shows the max note, while
		// level 10 gives 9 and falls through to the castle check.
		if (b.level  - 1 >= maxLevel) {
			return new NoteMaxCastle().getText();
		}
		if (BuildingManager.upgradable (b.id, b.level) == false) {
			return new NoteNeedCastle(b.requiredCastleLevel).getText();
		}
		return base.getNote ();
	}

	public override string getPath ()
	{
		// Only the building id varies and the level segment stays fixed at 1; for example, id 5
		// yields "Prefabs/Buildings/Tower/5/1/UI_Tower_5".
		return string.Format ("Prefabs/Buildings/Tower/{0}/{1}/UI_Tower_{0}", b.id, 1);
	}

	public override string getTime ()
	{
		// buildTime is in milliseconds, since it also feeds exchangeMiliSecond2Diamond; dividing
		// by 1000f gives seconds for formatting.
		return GameUtils.formatDateTime (b.buildTime / 1000f, false);
	}

	public override string getUpgradeCost ()
	{
		upgradeCost = b.upgradeCost;
		if (SmartFoxConnection.isEnoughGold (upgradeCost)) {
			return upgradeCost.ToString ();
		}
		return string.Format ("<color=red>{0}</color>", upgradeCost.ToString ());
	}


	public override string getInstantCost ()
	{
		int diamondForTime = GameUtils.exchangeMiliSecond2Diamond (b.buildTime);
		int diamondForRes = GameUtils.exchangeRes2Diamond (ResourceType.gold, b.upgradeCost);
		// Time and gold are converted separately, summed, cut by 10% and rounded up: 25 + 10 = 35,
		// and 35 × 0.9 = 31.5, so the charge is 32.
		float diamond = ((float)diamondForTime + (float)diamondForRes)*0.9f;
		instantCost = Mathf.CeilToInt (diamond);
		return instantCost.ToString ();
	}

	public override string getInfoUpgrade0 ()
	{
		return string.Empty;
	}






	public override string getInfoUpgrade2 ()
	{
		return t.getDamage(false).ToString();
	}



	public override string getInfoUpgrade3 ()
	{
		return t.getGainDamage ().ToString ();
	}



	public override string getInfoUpgrade8 ()
	{
		return new NoteInfoEXP ().getText ();
	}

	public override string getInfoUpgrade9 ()
	{
		return "&x;";
	}

	public override string getInfoUpgrade10 ()
	{
		return string.Empty;
	}




	public override string getInfoUpgrade11 ()
	{
		int x = b.getGainXP ();
		if (x > 0) {
			return  x.ToString ();
		}
		return base.getInfoUpgrade3 ();
	}


	public override void onClicked (BaseUpgradeDialogAdapter.Type type)
	{



		if (type == Type.Upgrade) {
			if (HomeSceneController.instance.isBuildersAreBusy ()) {
				BuildingV2 smallestTime = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime ();
				// remainTime is scaled by 1000 to milliseconds, and the multiplication happens in
				// long arithmetic before the result is converted to diamonds.
				int remainTimeInDiamond = GameUtils.exchangeMiliSecond2Diamond ((long)smallestTime.remainTime * 1000);

				BuildingBoostOtherDialog controller = new BuildingBoostOtherDialog (remainTimeInDiamond, smallestTime);
				InstantDialog.static_Show (controller, OverlayCanvasController.getIns ().transform);
			} else if (SmartFoxConnection.isEnoughGold (upgradeCost) == false) {
				// Only the gold shortfall is passed; for example, a cost of 5000 with 3200 gold
				// asks for 1800.
				UpgradeBuildingSpendDiamondDialogAdapter controller = new UpgradeBuildingSpendDiamondDialogAdapter (b.id, upgradeCost - SmartFoxConnection.gold);
				SpendDiamondDialog.static_Show (controller, OverlayCanvasController.getIns ().transform);
			} else {
                HomeSceneController.instance.clientUpgradeBuilding (b.id);
			}
		} else if (type == BaseUpgradeDialogAdapter.Type.Instant) {
			if (SmartFoxConnection.isEnoughDiamond (instantCost) == false) {
				GetMoreDiamondDialog.static_show (OverlayCanvasController.getIns ().transform);
			} else {
				BuildingInstantDialogAdapter controller = new BuildingInstantDialogAdapter (b, instantCost);
				InstantDialog.static_Show (controller, OverlayCanvasController.getIns ().transform);
			}
		}
	}
}
