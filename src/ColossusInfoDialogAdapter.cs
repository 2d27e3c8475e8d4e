/// <summary>
/// Feeds a colossus's info dialog. Each getter builds its string when it is called: the title comes
/// from the building's level, and the right-hand value is the StatueV2 view's rune maximum,
/// formatted through GameUtils.formatNumber.
/// </summary>
public class ColossusInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	private StatueV2 s;

	public ColossusInfoDialogAdapter (BuildingV2 b)
	{
		this.b = b;
		// The as-cast gives null for any other building type, so getInfoLine1Right only works when
		// the building is a StatueV2.
		s = b as StatueV2;
	}

	public override string getBuildingPrefabPath ()
	{
		return string.Format ("Prefabs/Buildings/Colossus/{0}/UI_Colossus", b.id);
	}

	public override string getNote ()
	{
		return new NoteColosusInfo ().getText ();
	}

	public override string getTitle ()
	{
		return new TitleAttackColosusInfo (b).getText ();
	}

	public override string getInfoLine1Left ()
	{
		return new Left1ColosusInfo ().getText ();
	}

	public override string getInfoLine1Center ()
	{
		return "&ru;";
	}

	public override string getInfoLine1Right ()
	{
		return GameUtils.formatNumber(s.getMaxRune(false));
	}
}
