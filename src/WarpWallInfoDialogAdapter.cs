/// <summary>
/// Adapts the wall info dialog for a warp gate. It replaces the second row with a magic-shield
/// label, token and value, and sets its own description and title. Each localized getter falls back
/// to English.
/// </summary>
public class WarpWallInfoDialogAdapter : WallInfoDialogAdapter
{
	public WarpWallInfoDialogAdapter(BuildingV2 b)
	{
		// The constructor gives the building to the inherited getGate. The base class provides the
		// g and b used below.
		getGate(b);
	}

	public override string getInfoLine2Center()
	{
		return "&armorMG;";
	}

	public override string getInfoLine2Right()
	{
		// Passes false to getMagicDamageBarrier on the inherited g and shows the result
		// unformatted.
		return g.getMagicDamageBarrier(false).ToString();
	}

	protected override string getSpanish2Left()
	{
		// Returns the English label here too, so the second row reads "Magic Shield" in every
		// language.
		return getEnglish2Left();
	}

	protected override string getRussinan2Left()
	{
		return getEnglish2Left();
	}

	protected override string getKorean2Left()
	{
		return getEnglish2Left();
	}

	protected override string getChinese2Left()
	{
		return getEnglish2Left();
	}

	protected override string getEnglish2Left()
	{
		return "Magic Shield";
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
		return "Teleports reinforcement to help defending";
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
		// Level 5 gives "Warp Gate Level 5".
		return string.Format("Warp Gate Level {0}", b.level);
	}
}
