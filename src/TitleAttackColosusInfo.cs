/// <summary>
/// Builds the attack colossus's dialog title. Every override formats b.level into its own phrase,
/// and the level is read each time getText runs rather than when this object is built, so a later
/// level change shows up.
/// </summary>
public class TitleAttackColosusInfo : BaseLanguageAdapter
{
	private BuildingV2 b;

	/// <summary>
	/// b must be non-null, because every override dereferences it.
	/// </summary>
	public TitleAttackColosusInfo (BuildingV2 b)
	{
		this.b = b;
	}

	override protected string getSpanishText()
	{
		return string.Format ("Coloso de ataque Nivel {0}", b.level);
	}

	override protected string getRussianText()
	{
		return string.Format ("Атакующий Колосс Уровень {0}", b.level);
	}

	override protected string getEnglishText()
	{
		return string.Format ("Offensive Colossus Level {0}", b.level);
	}

	override protected string getItalianText()
	{
		return string.Format ("Colosso D'Attacco Livello {0}", b.level);
	}

	override protected string getChineseSimpleText()
	{
		// The level comes first here: level 5 gives "5级攻击性巨人".
		return string.Format ("{0}级攻击性巨人", b.level);
	}

	override protected string getChineseTradText()
	{
		return string.Format ("{0}級攻擊性巨人", b.level);
	}

	override protected string getJapaneseText()
	{
		return string.Format ("守りの巨像 レベル{0}", b.level);
	}

	override protected string getGermanText()
	{
		return string.Format ("Offensiver Koloss Level {0}", b.level);
	}

	override protected string getFrenchText()
	{
		return string.Format ("Colosse d'Attaque Niveau {0}", b.level);
	}

	override protected string getVietNamText()
	{
		return string.Format ("Tượng tấn công Level {0}", b.level);
	}

	override protected string getDutchText()
	{
		return string.Format ("Aanvallende Colossus Niveau {0}", b.level);
	}

	override protected string getTurkishText()
	{
		// Turkish also leads with the level: level 5 gives "Seviye 5 Saldırgan Dev Heykel".
		return string.Format ("Seviye {0} Saldırgan Dev Heykel", b.level);
	}
}
