/// <summary>
/// Info dialog for the castle: the gold and food its vault holds at the current level.
/// </summary>
public class CastleInfoDialogAdapter : BaseInfoDialogAdapter
{
	private CastleV2 b;

	public CastleInfoDialogAdapter (BuildingV2 b)
	{
		this.b = b as CastleV2;
	}

	public override string getTitle ()
	{
		return new TitleCastleInfo (b).getText ();
	}

	public override string getNote ()
	{
		return new NoteCastleInfo ().getText ();
	}

	public override string getInfoLine1Left ()
	{
		return new Left1CastleInfo ().getText ();
	}

	public override string getInfoLine1Center ()
	{
		return "&g;";
	}

	public override string getInfoLine1Right ()
	{
		return GameUtils.formatNumber (b.getGoldCapacity (false));
	}

	public override string getInfoLine2Left ()
	{
		return new Left2CastleInfo ().getText ();
	}

	public override string getInfoLine2Center ()
	{
		return "&b;";
	}

	public override string getInfoLine2Right ()
	{
		return GameUtils.formatNumber (b.getFoodCapacity (false));
	}

	/// <summary>
	/// The model changes at levels 1, 4, 7 and 10, as in the upgrade dialog.
	/// </summary>
	public override string getBuildingPrefabPath ()
	{
		int lv = b.level;
		int i = lv >= 10 ? 10 : lv >= 7 ? 7 : lv >= 4 ? 4 : 1;
		return string.Format ("Prefabs/Buildings/Castle/{0}/UI_Castle", i);
	}
}
