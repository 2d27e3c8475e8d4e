/// <summary>
/// Builds the castle's dialog title. Each of the twelve overrides inserts b.level into a phrase
/// through string.Format, reading the level at call time, so the same instance reflects later
/// upgrades.
/// </summary>
public class TitleCastleInfo : BaseLanguageAdapter
{
	private BuildingV2 b;

	/// <summary>
	/// The building is stored, not copied into a level value, and must be non-null for any override
	/// to work.
	/// </summary>
	public TitleCastleInfo (BuildingV2 b)
	{
		this.b = b;
	}

	override protected string getSpanishText()
	{
		return string.Format ("Castillo Nivel {0}", b.level);
	}

	override protected string getRussianText()
	{
		return string.Format ("Замок Уровень {0}", b.level);
	}

	override protected string getEnglishText()
	{
		return string.Format ("Castle Level {0}", b.level);
	}

	override protected string getItalianText()
	{
		return string.Format ("Castello Livello {0}", b.level);
	}

	override protected string getChineseSimpleText()
	{
		// The simplified Chinese text puts the level after the noun, so level 5 gives "城堡5级".
		return string.Format ("城堡{0}级", b.level);
	}

	override protected string getChineseTradText()
	{
		// The traditional Chinese text puts the level before the noun instead, so level 5 gives
		// "5級城堡".
		return string.Format ("{0}級城堡", b.level);
	}

	override protected string getJapaneseText()
	{
		return string.Format ("城塞 レベル{0}", b.level);
	}

	override protected string getGermanText()
	{
		return string.Format ("Schloss Level {0}", b.level);
	}

	override protected string getFrenchText()
	{
		return string.Format ("Château Niveau {0}", b.level);
	}

	override protected string getVietNamText()
	{
		return string.Format ("Lâu đài level {0}", b.level);
	}

	override protected string getDutchText()
	{
		return string.Format ("Kasteel Niveau {0}", b.level);
	}

	override protected string getTurkishText()
	{
		return string.Format ("Seviye {0} Kale", b.level);
	}
}
