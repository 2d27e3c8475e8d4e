/// <summary>
/// Feeds a supporter garrison's info dialog. It matches the reaper adapter except for the title
/// class, and reads troop capacity through the DefCamV2 view.
/// </summary>
public class SupporterGarrisonInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	private int upgradeCost;
	private int instantCost;
	private DefCamV2 d;

	public SupporterGarrisonInfoDialogAdapter (BuildingV2 b)
	{
		this.b = b;
		// This is null unless the building is a DefCamV2, which getInfoLine1Right requires.
		d = b as DefCamV2;
	}

	public override string getBuildingPrefabPath ()
	{
		// The second folder segment is fixed at 1, so id 4 gives
		// ".../DefenceCamp/4/1/UI_DefenceCamp" at any level.
		return string.Format ("Prefabs/Buildings/DefenceCamp/{0}/{1}/UI_DefenceCamp", b.id, 1);
	}

	public override string getInfoLine1Center ()
	{
		return "&u;";
	}

	public override string getInfoLine1Right ()
	{
		// Uses plain ToString, so large capacities are not grouped the way GameUtils.formatNumber
		// values are.
		return d.getTroopCapacity(false).ToString();
	}

	public override string getNote ()
	{
		return new NoteDefCampInfo ().getText ();
	}

	public override string getTitle ()
	{
		return new TitleDefCampSupporterInfo (b).getText();
	}

	public override string getInfoLine1Left ()
	{
		return new Left1DefCampInfo ().getText ();
	}
}
