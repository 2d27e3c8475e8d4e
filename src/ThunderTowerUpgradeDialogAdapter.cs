/*
 * Fills the thunder tower's upgrade dialog on top of the tower adapter. Slots 0 and 4 get
 * MagicRangeATKInfo and StrikePerRoundInfo labels, and slots 6 and 7 get the tower's bullet count
 * and bullet gain. The title always reads as an upgrade to level+1, with no build case.
 */
using UnityEngine;
public class ThunderTowerUpgradeDialogAdapter : TowerUpgradeDialogAdapter
{
    public ThunderTowerUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public ThunderTowerUpgradeDialogAdapter(BuildingV2 b)
    {
		getTower (b);
    }

	public override string getInfoUpgrade0 ()
	{
		return new MagicRangeATKInfo ().getText();
	}



	public override string getInfoUpgrade1 ()
	{
		return "&s;";
	}


	public override string getInfoUpgrade4 ()
	{
		return new StrikePerRoundInfo ().getText ();
	}

	public override string getInfoUpgrade5 ()
	{
		return "&s;";
	}


	public override string getInfoUpgrade6 ()
	{
		return t.getNoBullet(false).ToString();
	}



	public override string getInfoUpgrade7 ()
	{
		int x = t.getGainNoBullet ();
		// A gain of zero or less falls back to the base class's text for this slot.
		if (x > 0) {
			return  x.ToString ();
		}
		return base.getInfoUpgrade7 ();
	}

	public override string getTitle ()
	{
		return new TitleThunderUpgrade (b.level + 1).getText ();
    }
}
