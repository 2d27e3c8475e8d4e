/// <summary>
/// Fills the shared info dialog for a barrack-type building with its prefab, title, troop-capacity
/// row and description. It casts the building to DefCamV2 once, in the constructor, for the
/// capacity lookup. Each Spanish, Russian, Korean and Chinese override returns the English text, so
/// every language shows the same strings.
/// </summary>
public class DefenceCampInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;

	private int upgradeCost;

	private int instantCost;

	private DefCamV2 d;

	public DefenceCampInfoDialogAdapter(BuildingV2 b)
	{
		this.b = b;
		// With as, d is null when b is not a DefCamV2, so getInfoLine1Right needs that type.
		d = b as DefCamV2;
	}

	public override string getBuildingPrefabPath()
	{
		// The second path segment is always 1. For example, id 3 gives
		// Prefabs/Buildings/DefenceCamp/3/1/UI_DefenceCamp.
		return string.Format("Prefabs/Buildings/DefenceCamp/{0}/{1}/UI_DefenceCamp", b.id, 1);
	}

	protected override string getSpanish1Left()
	{
		return getEnglish1Left();
	}

	protected override string getRussinan1Left()
	{
		return getEnglish1Left();
	}

	protected override string getKorean1Left()
	{
		return getEnglish1Left();
	}

	protected override string getChinese1Left()
	{
		return getEnglish1Left();
	}

	protected override string getEnglish1Left()
	{
		return "Troop capacity";
	}

	public override string getInfoLine1Center()
	{
		// This is a markup token for the dialog to render, not readable text.
		return "&u;";
	}

	public override string getInfoLine1Right()
	{
		// Passes false to getTroopCapacity and shows the result as a plain integer string, with no
		// number formatting.
		return d.getTroopCapacity(false).ToString();
	}

	protected override string getSpanishNote()
	{
		return getEnglishNote();
	}

	protected override string getRussinanNote()
	{
		return getEnglishNote();
	}

	protected override string getKoreanNote()
	{
		return getEnglishNote();
	}

	protected override string getChineseNote()
	{
		return getEnglishNote();
	}

	protected override string getEnglishNote()
	{
		return "Barrack trains and loads your attacking troops. Upgrade warship to carry more troop into battle.";
	}

	protected override string getSpanishTitle()
	{
		return getEnglishTitle();
	}

	protected override string getRussinanTitle()
	{
		return getEnglishTitle();
	}

	protected override string getKoreanTitle()
	{
		return getEnglishTitle();
	}

	protected override string getChineseTitle()
	{
		return getEnglishTitle();
	}

	protected override string getEnglishTitle()
	{
		// Level 2 gives "Barrack Level 2".
		return string.Format("Barrack Level {0}", b.level);
	}
}
