/// <summary>
/// Builds the supporter garrison's dialog title. Every override formats b.level into a fixed phrase
/// when getText is called, so the title always carries the building's current level.
/// </summary>
public class TitleDefCampSupporterInfo : BaseLanguageAdapter
{
	private BuildingV2 b;

	/// <summary>
	/// b must be non-null, because each override dereferences it.
	/// </summary>
	public TitleDefCampSupporterInfo (BuildingV2 b)
	{
		this.b = b;
	}

	override protected string getSpanishText()
	{
		return string.Format ("Guarnición defensiva Nivel {0}", b.level);
	}

	override protected string getRussianText()
	{
		return string.Format ("Вспомогательный гарнизон Уровень {0}", b.level);
	}

	override protected string getEnglishText()
	{
		// For example, level 4 gives "Supporter Garrison Level 4".
		return string.Format ("Supporter Garrison Level {0}", b.level);
	}

	override protected string getItalianText()
	{
		return string.Format ("Guarnigione di Supporto Livello {0}", b.level);
	}

	override protected string getChineseSimpleText()
	{
		// The level comes first: level 4 gives "4级支持者驻军".
		return string.Format ("{0}级支持者驻军", b.level);
	}

	override protected string getChineseTradText()
	{
		return string.Format ("{0}級支持者駐軍", b.level);
	}

	override protected string getJapaneseText()
	{
		return string.Format ("援護部隊の駐屯地 レベル{0}", b.level);
	}

	override protected string getGermanText()
	{
		return string.Format ("Helfer-Garnison Level {0}", b.level);
	}

	override protected string getFrenchText()
	{
		return string.Format ("Garnison de Support Niveau {0}", b.level);
	}

	override protected string getVietNamText()
	{
		return string.Format ("Trại lính cung level {0}", b.level);
	}

	override protected string getDutchText()
	{
		return string.Format ("Supporter garnizoen Niveau {0}", b.level);
	}

	override protected string getTurkishText()
	{
		// Turkish places the level between "Seviye" and the noun: "Seviye 4 Destekçi Garnizonu".
		return string.Format ("Seviye {0} Destekçi Garnizonu", b.level);
	}
}
