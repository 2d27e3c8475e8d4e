/// <summary>
/// Fills a spend-diamond dialog for changing the enemy on a land and battle type. It shows the
/// missing resource amount and its diamond price. On click, it starts the change if the user has
/// enough diamonds and otherwise opens the shop.
/// </summary>
public class ChangeEnemySpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter
{
	private int landID;

	private int battleType;

	private int missingResource;

	private int diamondCost;

	public ChangeEnemySpendDiamondDialogAdapter(int landID, int battleType, int missingResource)
	{
		this.landID = landID;
		this.battleType = battleType;
		this.missingResource = missingResource;
	}

	public override int getIcon()
	{
		return 4;
	}

	public override string getMissingResource()
	{
		return GameUtils.formatNumber(missingResource);
	}

	public override string getDiamondCost()
	{
		// This is the only place diamondCost is set. onClick compares against the price from the
		// last call here, which is 0 if this never ran.
		diamondCost = GameUtils.exchangeGoldFood2Diamond(missingResource);
		return GameUtils.formatNumber(diamondCost);
	}

	public override void onClick()
	{
		int userDiamond = UserController.getUserDiamond(SmartFoxConnection.getMe());
		if (diamondCost <= userDiamond)
		{
			// The cloud cover is shown before the change request is sent.
			CloudCoverController.show0(CloudCoverController.Anims.cover);
			GlobalService.changeEnemy(landID, battleType);
		}
		else
		{
			ShowDialogController.showEnterShopDialog();
		}
	}
}
