/// <summary>
/// Upgrade dialog for a thorn gate on the shared gate adapter. getGate stores the building, and
/// rows 4-7 show melee attack as a percentage, so 15 becomes "15%". A gain of 0 or less falls back
/// to the base row-7 text. The title names level b.level + 1.
/// </summary>
public class ThornWallUpgradeDialogAdapter : WallUpgradeDialogAdapter
{
	public ThornWallUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public ThornWallUpgradeDialogAdapter(BuildingV2 b)
	{
		getGate(b);
	}

	public override string getTitle()
	{
		return new TitleUpgradeThornGate(b.level + 1).getText();
	}

	public override void getGate(BuildingV2 b)
	{
		base.getGate(b);
	}

	public override string getInfoUpgrade4()
	{
		return new Left4GateInfoMelee().getText();
	}

	public override string getInfoUpgrade5()
	{
		return "&a;";
	}

	public override string getInfoUpgrade6()
	{
		return g.getMeleeAtk(false) + "%";
	}

	public override string getInfoUpgrade7()
	{
		int gainMeleeAtk = g.getGainMeleeAtk();
		if (gainMeleeAtk > 0)
		{
			return gainMeleeAtk + "%";
		}
		return base.getInfoUpgrade7();
	}
}
