/// <summary>
/// Fills the upgrade dialog for a healing tower, relabelling the second info row as strikes per
/// round. It shows the tower's current strike count and any positive gain, or the base row text
/// otherwise. The title gives the current level.
/// </summary>
public class HealingTowerUpgradeAdapter : TowerUpgradeDialogAdapter
{
	public HealingTowerUpgradeAdapter(BuildingV2 b)
	{
		getTower(b);
	}

	public override string getInfoUpgrade1()
	{
		return "&s;";
	}

	public override string getInfoUpgrade4()
	{
		return "Strike Per Round";
	}

	public override string getInfoUpgrade5()
	{
		return "&rak;";
	}

	public override string getInfoUpgrade6()
	{
		return t.getNoBullet(false).ToString();
	}

	public override string getInfoUpgrade7()
	{
		int gainNoBullet = t.getGainNoBullet();
		if (gainNoBullet > 0)
		{
			return gainNoBullet.ToString();
		}
		return base.getInfoUpgrade3();
	}

	public override string getTitle()
	{
		return string.Format("Healing Tower Level {0}", b.level);
	}
}
