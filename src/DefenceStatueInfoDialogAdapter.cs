/// <summary>
/// Feeds a defensive statue's info dialog in the same way as the colossus adapter, but it reads the
/// rune maximum through the DefStatueV2 view and picks the prefab folder by level.
/// </summary>
public class DefenceStatueInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	private DefStatueV2 d;

	public DefenceStatueInfoDialogAdapter (BuildingV2 b)
	{
		this.b = b;
		// This is null for any other building type, and getInfoLine1Right dereferences it.
		d = b as DefStatueV2;
	}

	public override string getBuildingPrefabPath ()
	{
		int prefabType;
		// There are only two folders. Level 1 or below, including 0, gives
		// ".../{id}/1/UI_Colossus", and any level above 1 (2 and 10 alike) gives
		// ".../{id}/4/UI_Colossus".
		if (b.level > 1)
			prefabType = 4;
		else
			prefabType = 1;
		return string.Format ("Prefabs/Buildings/Colossus/{0}/{1}/UI_Colossus", b.id, prefabType);
	}

	public override string getInfoLine1Center ()
	{
		return "&ru;";
	}

	public override string getInfoLine1Right ()
	{
		return GameUtils.formatNumber(d.getMaxRune(false));
	}

	public override string getNote ()
	{
		return new NoteColosusInfo ().getText ();
	}

	public override string getTitle ()
	{
		return new TitleDefenceColosusInfo (b).getText ();
	}

	public override string getInfoLine1Left ()
	{
		return new Left1ColosusInfo ().getText ();
	}
}
