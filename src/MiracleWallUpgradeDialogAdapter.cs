/// <summary>
/// Upgrade dialog for a miracle gate on the shared gate adapter. getGate stores the building, and
/// rows 4-7 show armor and its gain. A gain that is not positive falls back to the base row-7 text.
/// The title names level b.level + 1.
/// </summary>
public class MiracleWallUpgradeDialogAdapter : WallUpgradeDialogAdapter
{
	public MiracleWallUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public MiracleWallUpgradeDialogAdapter(BuildingV2 b)
	{
		getGate(b);
	}

	public override string getTitle()
	{
		return new TitleUpgradeMiracleGate(b.level + 1).getText();
	}

	public override void getGate(BuildingV2 b)
	{
		base.getGate(b);
	}

	public override string getInfoUpgrade4()
	{
		return new Left2GateInfoMagic().getText();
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
