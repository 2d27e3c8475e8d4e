/// <summary>
/// Upgrade dialog titled through TitleUpgradeStellGate, on the shared gate adapter. getGate stores
/// the building, and rows 4-7 show armor under the Left3GateInfoArmor label. A gain of 0 or less
/// falls back to the base row-7 text. The title names level b.level + 1.
/// </summary>
public class StealWallUpgradeDialogAdapter : WallUpgradeDialogAdapter
{
	public StealWallUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public StealWallUpgradeDialogAdapter(BuildingV2 b)
	{
		getGate(b);
	}

	public override string getTitle()
	{
		return new TitleUpgradeStellGate(b.level + 1).getText();
	}

	public override void getGate(BuildingV2 b)
	{
		base.getGate(b);
	}

	public override string getInfoUpgrade4()
	{
		return new Left3GateInfoArmor().getText();
	}

	public override string getInfoUpgrade5()
	{
		return "&armor;";
	}

	public override string getInfoUpgrade6()
	{
		return g.getArmor(false).ToString();
	}

	public override string getInfoUpgrade7()
	{
		int gainArmor = g.getGainArmor();
		if (gainArmor > 0)
		{
			return gainArmor.ToString();
		}
		return base.getInfoUpgrade7();
	}
}
