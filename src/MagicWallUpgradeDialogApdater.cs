/// <summary>
/// Upgrade dialog for a magic gate, built on the shared gate adapter. The constructor stores the
/// building through getGate. Rows 4-7 show the magic damage barrier and its gain, with a gain of 0
/// or less falling back to the base row-7 text. The title names level b.level + 1.
/// </summary>
public class MagicWallUpgradeDialogApdater : WallUpgradeDialogAdapter
{
	public MagicWallUpgradeDialogApdater(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public MagicWallUpgradeDialogApdater(BuildingV2 b)
	{
		getGate(b);
	}

	public override string getTitle()
	{
		return new TitleUpgradeMagicGate(b.level + 1).getText();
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
		return "&armorMG;";
	}

	public override string getInfoUpgrade6()
	{
		return g.getMagicDamageBarrier(false).ToString();
	}

	public override string getInfoUpgrade7()
	{
		int gainMagicDamageBarrier = g.getGainMagicDamageBarrier();
		if (gainMagicDamageBarrier > 0)
		{
			return gainMagicDamageBarrier.ToString();
		}
		return base.getInfoUpgrade7();
	}
}
