/// <summary>
/// Adapts the tower info dialog for a healing tower. It overrides the centre token of the first
/// row, the second-row label, the description and the title. Every non-English getter returns its
/// English counterpart.
/// </summary>
public class HealingTowerInfoDialogAdapter : TowerInfoDialogAdapter
{
	public HealingTowerInfoDialogAdapter(BuildingV2 b)
	{
		// The constructor only hands the building to the inherited getTower. The dialog's values
		// come from there and from the base class.
		getTower(b);
	}

	protected override string getSpanish2Left()
	{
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
		// Because this returns an empty string, the second row's left label is blank in every
		// language.
		return string.Empty;
	}

	public override string getInfoLine1Center()
	{
		// This token replaces the base class's first-row centre value.
		return "&s;";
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
		return "Fixes tower's gate and restore and restore troops every round.";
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
		// The title reads level from the inherited b, so it depends on the base having it set.
		// Level 4 gives "Healing Tower Level 4".
		return string.Format("Healing Tower Level {0}", b.level);
	}
}
