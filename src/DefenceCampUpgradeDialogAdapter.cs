/*
 * Supplies the labels, figures, costs and click handling for the dialog that builds or upgrades a
 * defence camp, reading from the building and from the current user's gold and diamonds.
 * getUpgradeCost and getInstantCost store their results in fields that onClicked later reads, so
 * both must run before a click is handled. A click leads to a boost, shop, diamond-spend or
 * instant dialog, or to the upgrade itself.
 */
using UnityEngine;

public class DefenceCampUpgradeDialogAdapter : BaseUpgradeDialogAdapter
{
	/// <summary>
	/// Same object as d; the troop capacity rows need it to be a DefCamV2, because d is null
	/// otherwise.
	/// </summary>
	private BuildingV2 b;

	/// <summary>
	/// Set only by getUpgradeCost and read by onClicked; it stays zero until getUpgradeCost has
	/// run.
	/// </summary>
	private int upgradeCost;

	/// <summary>
	/// Set only by getInstantCost; while it is still zero, an Instant click opens the instant
	/// dialog at cost zero.
	/// </summary>
	private int instantCost;

	private DefCamV2 d;

	public DefenceCampUpgradeDialogAdapter(BuildingV2 b)
	{
		this.b = b;
		d = b as DefCamV2;
	}

	public override string getInfoUpgrade0()
	{
		return "Troop capacity";
	}

	public override string getInfoUpgrade1()
	{
		return "&u;";
	}

	public override string getInfoUpgrade2()
	{
		return d.getTroopCapacity(false).ToString();
	}

	public override string getInfoUpgrade3()
	{
		int gainTroopCapacity = d.getGainTroopCapacity();
		// Only a positive gain is shown; zero or less falls back to the base row text.
		if (gainTroopCapacity > 0)
		{
			return gainTroopCapacity.ToString();
		}
		return base.getInfoUpgrade3();
	}

	public override string getInfoUpgrade4()
	{
		return "Experience gained";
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
		return base.getInfoUpgrade11();
	}

	public override string getNote()
	{
		int maxLevel = BattleConstant.getInt("Max HQ Level");
		// With a max of 10, this note appears once the level reaches 11 or more, and it is checked
		// before the castle-level requirement.
		if (b.level - 1 >= maxLevel)
		{
			return "You reached Max Castle Level";
		}
		if (!BuildingManager.upgradable(b.id, b.level))
		{
			return string.Format("You need to reach Castle Level {0}", b.requiredCastleLevel);
		}
		return base.getNote();
	}

	public override string getTitle()
	{
		if (b.level == 0)
		{
			return string.Format("Build Defence Camp To Level 1");
		}
		return string.Format("Upgrade Defence Camp To Level {0}", b.level + 1);
	}

	public override string getUpgradeCost()
	{
		upgradeCost = b.upgradeCost;
		// When gold falls short, the cost is wrapped in a rich-text red colour tag.
		if (upgradeCost <= UserController.getUserGold(SmartFoxConnection.getMe()))
		{
			return upgradeCost.ToString();
		}
		return string.Format("<color=red>{0}</color>", upgradeCost.ToString());
	}

	public override string getInstantCost()
	{
		int diamondForTime = GameUtils.exchangeMiliSecond2Diamond(b.buildTime);
		int diamondForRes = GameUtils.exchangeRes2Diamond(ResourceType.gold, b.upgradeCost);
		// Time and gold are both priced in diamonds, then charged at 90 percent and rounded up, so
		// 10 plus 25 diamonds gives 31.5, shown as 32.
		instantCost = Mathf.CeilToInt((float)(diamondForTime + diamondForRes) * 0.9f);
		return instantCost.ToString();
	}

	public override string getPath()
	{
		return string.Format("Prefabs/Buildings/DefenceCamp/{0}/{1}/UI_DefenceCamp", b.id, 1);
	}

	public override string getTime()
	{
		// buildTime is in milliseconds, so it is turned into seconds before formatting.
		return GameUtils.formatDateTime(b.buildTime / 1000f, false);
	}

	public override void onClicked(Type type)
	{
		if (type == Type.Upgrade)
		{
			// While a command is still going to the server, no new upgrade starts; a notification
			// is shown instead.
			if (HomeSceneController.instance.isSendingCommand2Server())
			{
				FabricTracking.trackingBuildingSendFinishUpgrade();
				new BuildingSendingFinishNotificationAdapter().show();
			}
			else
			{
				BuildingV2 byState = HomeSceneController.instance.getByState(BuildingState.UpgradingBuilding);
				if (byState != null)
				{
					// remainTime is scaled by 1000 into milliseconds to price the other building's
					// boost.
					int diamond = GameUtils.exchangeMiliSecond2Diamond((long)byState.remainTime * 1000L);
					BuildingBoostOtherDialog adapter = new BuildingBoostOtherDialog(diamond, byState);
					InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
				}
				else
				{
					int userGold = UserController.getUserGold(SmartFoxConnection.getMe());
					// A shortfall opens the diamond dialog for the missing gold only; a cost of
					// 500 with 320 gold asks for 180.
					if (userGold < upgradeCost)
					{
						UpgradeBuildingSpendDiamondDialogAdapter adapter2 = new UpgradeBuildingSpendDiamondDialogAdapter(b.id, upgradeCost - userGold);
						SpendDiamondDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
					}
					else
					{
						HomeSceneController.instance.clientUpgradeBuilding(b.id);
					}
				}
			}
		}
		else if (type == Type.Instant)
		{
			int userDiamond = UserController.getUserDiamond(SmartFoxConnection.getMe());
			// Too few diamonds sends the user to the shop rather than the instant dialog.
			if (userDiamond < instantCost)
			{
				ShowDialogController.showEnterShopDialog();
			}
			else
			{
				BuildingInstantDialogAdapter adapter3 = new BuildingInstantDialogAdapter(b, instantCost);
				InstantDialog.static_Show(adapter3, OverlayCanvasController.getIns().transform);
			}
		}
	}
}
