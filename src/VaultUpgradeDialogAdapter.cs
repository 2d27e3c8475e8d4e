/*
 * Turns a vault building into its upgrade dialog. The building is kept as a VaultV2, and info
 * slots 0 to 19 form five groups of four: label, token, current value and gain. The groups cover
 * gold, material, power stone, ticket and experience. Note, build time, prices and click routing
 * follow the tower adapter. getUpgradeCost and getInstantCost cache the prices that onClicked
 * later compares against the player's balances, so both must run before a click. The prefab and
 * title depend on the level the upgrade reaches.
 */
using UnityEngine;

public class VaultUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
	VaultV2 b;

	int upgradeCost;
	int instantCost;

	public VaultUpgradeDialogAdapter(BuildingV2 b){
		// The as cast yields null for a non-vault building, and every member here dereferences b.
		this.b = b as VaultV2;
	}

	public override string getInfoUpgrade0 ()
	{
		return new GoldVaultLanguage ().getText ();
	}

	//&gVault
	public override string getInfoUpgrade1 ()
	{
		return "&gVault;";
	}

	public override string getInfoUpgrade2 ()
	{
		return b.getGoldVault (false).ToString ();
	}

	public override string getInfoUpgrade3 ()
	{
		// A gain of zero or less shows the base class's text for the same slot; slots 7, 11, 15
		// and 19 follow the same rule.
		int x = b.getGainGoldVault ();
		if (x > 0) {
			return x.ToString ();
		}
		return base.getInfoUpgrade3 ();
	}

	public override string getInfoUpgrade4 ()
	{
		return new MaterialVaultLanguage ().getText ();
	}

	public override string getInfoUpgrade5 ()
	{
		return "&mVault;";
	}

	public override string getInfoUpgrade6 ()
	{
		return b.getMaterialVault (false).ToString ();
	}

	public override string getInfoUpgrade7 ()
	{
		int x = b.getGainMaterialVault ();
		if (x > 0) {
			return x.ToString ();
		}
		return base.getInfoUpgrade7 ();
	}

	public override string getInfoUpgrade8 ()
	{
		return new PowerStoneVaultLanguage ().getText ();
	}

	public override string getInfoUpgrade9 ()
	{
		return "&psVault;";
	}

	public override string getInfoUpgrade10 ()
	{
		return b.getPowerStoneVault (false).ToString ();
	}

	public override string getInfoUpgrade11 ()
	{
		int x = b.getGainPowerStoneVault ();
		if (x > 0) {
			return x.ToString ();
		}
		return base.getInfoUpgrade11 ();
	}

	public override string getInfoUpgrade12 ()
	{
		return new TicketVaultLanguage ().getText ();
	}

	public override string getInfoUpgrade13 ()
	{
		return "&ti;";
	}

	public override string getInfoUpgrade14 ()
	{
		return b.getTicketVault (false).ToString ();
	}

	public override string getInfoUpgrade15 ()
	{
		int x = b.getGainTicketVault ();
		if (x > 0) {
			return x.ToString ();
		}
		return base.getInfoUpgrade15 ();
	}

	public override string getInfoUpgrade16 ()
	{
		return new NoteInfoEXP ().getText ();
	}

	public override string getInfoUpgrade17 ()
	{
		return "&x;";
	}

	public override string getInfoUpgrade18 ()
	{
		// The experience group has no current value, only the gain in slot 19.
		return string.Empty;
	}

	public override string getInfoUpgrade19 ()
	{
		int x = b.getGainXP();
		if (x > 0) {
			return  x.ToString ();
		}
		return base.getInfoUpgrade19 ();
	}



	public override string getNote ()
	{
		int maxLevel = BattleConstant.getInt ("Max HQ Level");
		// The cap is tested before upgradability, so a building past the cap shows the max note
		// even when the castle requirement also fails.
		if (b.level - 1 >= maxLevel) {
			return new NoteMaxCastle().getText();
		}
		if (BuildingManager.upgradable (b.id, b.level) == false) {
			return new NoteNeedCastle(b.requiredCastleLevel).getText();
		}
		return base.getNote ();
	}

	public override string getTitle ()
	{
		if (b.level == 0) {
			return new TitleBuildVault ().getText ();
		} 
		return new TitleUpgradeVault (b.level + 1).getText ();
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
		// Same pricing as the tower: 25 diamonds for time plus 10 for gold is 35, and 35 × 0.9 =
		// 31.5, so the price is 32.
		float diamond = ((float)diamondForTime + (float)diamondForRes)*0.9f;
		instantCost = Mathf.CeilToInt (diamond);
		return instantCost.ToString ();
	}

	public override string getPath ()
	{

		// The prefab is chosen by the level being upgraded to, rounded down to the bucket 1, 4, 7
		// or 10.
		int level = b.level + 1;
		int path;
		// For example, level 5 upgrades to 6, which falls in the 4 bucket; level 0 maps to 1, and
		// every level from 10 up shares the 10 prefab.
		if (level >= 10) {
			path = 10;
		} else if (level >= 7) {
			path = 7;
		} else if (level >= 4) {
			path = 4;
		} else {
			path = 1;
		}
		return string.Format ("Prefabs/Buildings/Vault/{0}/UI_Vault", path);

	}

	public override string getTime ()
	{
		return GameUtils.formatDateTime (b.buildTime / 1000f, false);
	}

	public override void onClicked (BaseUpgradeDialogAdapter.Type type)
	{
		if (type == BaseUpgradeDialogAdapter.Type.Upgrade) {
			// While isSendingCommand2Server is true, the click only records tracking and shows a
			// notification, and no upgrade is started.
			if (HomeSceneController.instance.isSendingCommand2Server ()) {
				new BuildingSendFinishUpgradeTracking ().tracking ();
				new BuildingSendingFinishNotificationAdapter ().show ();
			} else if (HomeSceneController.instance.isBuildersAreBusy ()) {
				BuildingV2 smallestTime = HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime ();
				// With builders busy, opens an instant dialog for the building with the least
				// remaining time, priced from remainTime scaled to milliseconds in long
				// arithmetic.
				int remainTimeInDiamond = GameUtils.exchangeMiliSecond2Diamond ((long)smallestTime.remainTime * 1000);
				BuildingBoostOtherDialog controller = new BuildingBoostOtherDialog (remainTimeInDiamond, smallestTime);
				InstantDialog.static_Show (controller, OverlayCanvasController.getIns ().transform);
			} else if (SmartFoxConnection.isEnoughGold (upgradeCost) == false) {
				// Only the gold shortfall is passed; for example, a cost of 5000 with 3200 gold
				// gives 1800.
				UpgradeBuildingSpendDiamondDialogAdapter controller = new UpgradeBuildingSpendDiamondDialogAdapter (b.id, upgradeCost - SmartFoxConnection.gold);
				SpendDiamondDialog.static_Show (controller, OverlayCanvasController.getIns ().transform);
			} else {
                HomeSceneController.instance.clientUpgradeBuilding (b.id);
			}
		} else if (type == BaseUpgradeDialogAdapter.Type.Instant) {
			// Compares against the price cached by getInstantCost.
			if (SmartFoxConnection.isEnoughDiamond (instantCost) == false) {
				GetMoreDiamondDialog.static_show (OverlayCanvasController.getIns ().transform);
			} else {
				BuildingInstantDialogAdapter controller = new BuildingInstantDialogAdapter (b, instantCost);
				InstantDialog.static_Show (controller, OverlayCanvasController.getIns ().transform);
			}
		}
	}
}
