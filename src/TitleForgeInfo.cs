/// <summary>
/// Builds the forge's dialog title. Each override formats b.level into its phrase when getText is
/// called, so the title follows the building's current level.
/// </summary>
public class TitleForgeInfo : BaseLanguageAdapter
{
	private BuildingV2 b;

	/// <summary>
	/// b must be non-null, because every override reads b.level.
	/// </summary>
	public TitleForgeInfo (BuildingV2 b)
	{
		this.b = b;
	}

	override protected string getSpanishText()
	{
		return string.Format ("Herrería nivel {0}", b.level);
	}

	override protected string getRussianText()
	{
		return string.Format ("Кузница Уровень {0}", b.level);
	}

	override protected string getEnglishText()
	{
		return string.Format ("Forge Level {0}", b.level);
	}

	override protected string getItalianText()
	{
		return string.Format ("Fucina Livello {0}", b.level);
	}

	override protected string getChineseSimpleText()
	{
		// The level leads: level 2 gives "2级锻造".
		return string.Format ("{0}级锻造", b.level);
	}

	override protected string getChineseTradText()
	{
		return string.Format ("{0}級鍛造", b.level);
	}

	override protected string getJapaneseText()
	{
		return string.Format ("鍛冶場 レベル{0}", b.level);
	}

	override protected string getGermanText()
	{
		return string.Format ("Schmiede Level {0}", b.level);
	}

	override protected string getFrenchText()
	{
		return string.Format ("Forge Niveau {0}", b.level);
	}

	override protected string getVietNamText()
	{
		// The Vietnamese text matches the English one, so level 2 gives "Forge Level 2".
		return string.Format ("Forge Level {0}", b.level);
	}

	override protected string getDutchText()
	{
		return string.Format ("Smederij Niveau {0}", b.level);
	}

	override protected string getTurkishText()
	{
		return string.Format ("Seviye {0} Demirci", b.level);
	}
}
