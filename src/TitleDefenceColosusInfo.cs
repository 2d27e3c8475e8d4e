/// <summary>
/// Builds the defensive colossus's dialog title. Each override inserts b.level through
/// string.Format when getText runs, so the number always reflects the building's current level.
/// </summary>
public class TitleDefenceColosusInfo : BaseLanguageAdapter
{
	private BuildingV2 b;

	/// <summary>
	/// b must be non-null, because every override reads b.level.
	/// </summary>
	public TitleDefenceColosusInfo (BuildingV2 b)
	{
		this.b = b;
	}

	override protected string getSpanishText()
	{
		return string.Format ("Coloso de Defensa Nivel {0}", b.level);
	}

	override protected string getRussianText()
	{
		return string.Format ("Защитный Колосс Уровень {0}", b.level);
	}

	override protected string getEnglishText()
	{
		// For example, level 2 gives "Defensive Colossus Level 2".
		return string.Format ("Defensive Colossus Level {0}", b.level);
	}

	override protected string getItalianText()
	{
		return string.Format ("Colosso Difesa Livello {0}", b.level);
	}

	override protected string getChineseSimpleText()
	{
		// The level goes at the very end with no space: level 2 gives "防御性巨人等级2".
		return string.Format ("防御性巨人等级{0}", b.level);
	}

	override protected string getChineseTradText()
	{
		return string.Format ("防禦性巨人等級{0}", b.level);
	}

	override protected string getJapaneseText()
	{
		return string.Format ("守りの巨象 レベル{0}", b.level);
	}

	override protected string getGermanText()
	{
		return string.Format ("Defensiver Koloss Level {0}", b.level);
	}

	override protected string getFrenchText()
	{
		return string.Format ("Colosse de Défense Niveau {0}", b.level);
	}

	override protected string getVietNamText()
	{
		return string.Format ("Tượng phòng thủ Level {0}", b.level);
	}

	override protected string getDutchText()
	{
		return string.Format ("Defensieve Colossus Niveau {0}", b.level);
	}

	override protected string getTurkishText()
	{
		// Turkish leads with the level: "Seviye 2 Savungan Dev Heykel".
		return string.Format ("Seviye {0} Savungan Dev Heykel", b.level);
	}
}
