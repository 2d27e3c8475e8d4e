/// <summary>
/// Feeds a reaper garrison's info dialog. It combines a level title, the garrison note and label
/// shared with the supporter adapter, and the DefCamV2 view's troop capacity as the right-hand
/// value.
/// </summary>
public class ReaperGarrisonInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	private int upgradeCost;
	private int instantCost;
	private DefCamV2 d;

	public ReaperGarrisonInfoDialogAdapter (BuildingV2 b)
	{
		this.b = b;
		// This is null unless the building is a DefCamV2, which getInfoLine1Right requires.
		d = b as DefCamV2;
	}

	public override string getBuildingPrefabPath ()
	{
		// The second folder segment is always 1, so id 7 gives
		// ".../DefenceCamp/7/1/UI_DefenceCamp" at any level.
		return string.Format ("Prefabs/Buildings/DefenceCamp/{0}/{1}/UI_DefenceCamp", b.id, 1);
	}

	public override string getInfoLine1Center ()
	{
		return "&u;";
	}

	public override string getInfoLine1Right ()
	{
		// Uses plain ToString rather than GameUtils.formatNumber, which the colossus and storage
		// adapters use.
		return d.getTroopCapacity(false).ToString();
	}

	public override string getNote ()
	{
		return new NoteDefCampInfo ().getText ();
	}

	public override string getTitle ()
	{
		return new TitleDefCampReaperInfo (b).getText();
	}

	public override string getInfoLine1Left ()
	{
		return new Left1DefCampInfo ().getText ();
	}
}
