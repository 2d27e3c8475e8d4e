/// <summary>
/// Adapts the wall upgrade dialog for a warp gate. Its second info row shows the gate's magic
/// shield value and any positive gain from upgrading, or the base row text otherwise. The title
/// names the level one above the current.
/// </summary>
public class WarpWallUpgradeDialogAdapter : WallUpgradeDialogAdapter
{
	public WarpWallUpgradeDialogAdapter(BuildingV2 b)
	{
		getGate(b);
	}

	public override string getTitle()
	{
		return "Upgrade Warp Gate to Level " + (b.level + 1);
	}

	public override void getGate(BuildingV2 b)
	{
		base.getGate(b);
	}

	public override string getInfoUpgrade4()
	{
		return "Magic Shield";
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
		return base.getInfoUpgrade3();
	}
}
