/// <summary>
/// Builds the reaper garrison's dialog title. Each override formats b.level into its phrase when
/// getText runs, so the title follows the building's current level rather than its level at
/// construction.
/// </summary>
public class TitleDefCampReaperInfo : BaseLanguageAdapter
{
	private BuildingV2 b;

	/// <summary>
	/// b must be non-null, because every override reads b.level.
	/// </summary>
	public TitleDefCampReaperInfo (BuildingV2 b)
	{
		this.b = b;
	}

	override protected string getSpanishText()
	{
		return string.Format ("Guarnición segadora Nivel{0}", b.level);
	}

	override protected string getRussianText()
	{
		return string.Format ("Гарнизон Рипперов Уровень {0}", b.level);
	}

	override protected string getEnglishText()
	{
		// For example, level 3 gives "Reaper Garrison Level 3".
		return string.Format ("Reaper Garrison Level {0}", b.level);
	}

	override protected string getItalianText()
	{
		return string.Format ("Guarnigione Mietitrice Livello {0}", b.level);
	}

	override protected string getChineseSimpleText()
	{
		// The level leads here: level 3 gives "3级收割者驻军".
		return string.Format ("{0}级收割者驻军", b.level);
	}

	override protected string getChineseTradText()
	{
		return string.Format ("{0}級收割者駐軍", b.level);
	}

	override protected string getJapaneseText()
	{
		return string.Format ("刈り手の駐屯地 レベル{0}", b.level);
	}

	override protected string getGermanText()
	{
		return string.Format ("Reaper-Garnison Level {0}", b.level);
	}

	override protected string getFrenchText()
	{
		return string.Format ("Garnison de Faucheur Niveau {0}", b.level);
	}

	override protected string getVietNamText()
	{
		return string.Format ("Trại lính súng Level {0}", b.level);
	}

	override protected string getDutchText()
	{
		return string.Format ("Reaper garnizoen Niveau {0}", b.level);
	}

	override protected string getTurkishText()
	{
		// Turkish also leads with the level word: "Seviye 3 Biçici Garnizonu".
		return string.Format ("Seviye {0} Biçici Garnizonu", b.level);
	}
}
