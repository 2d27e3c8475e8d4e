/// <summary>
/// Title for the vanguard warship dialog, used by InfantryWarshipInfoDialogAdapter.getTitle. Each
/// of the twelve overrides inserts the stored building's level into its own template with
/// string.Format.
/// </summary>
public class TitleWarShipInfantryInfo : BaseLanguageAdapter
{
	/// <summary>
	/// Kept from the constructor and read on each call, so the level shown is the level when
	/// getText runs. A null building makes every text method throw.
	/// </summary>
	private BuildingV2 b;
	
	public TitleWarShipInfantryInfo(BuildingV2 b)
	{
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format("Barco de guerra de vanguardia Nivel {0}", b.level);
	}
	
	protected override string getRussianText ()
	{
		return string.Format("Авангардный корабль Уровень {0}", b.level);
	}
	
	protected override string getEnglishText ()
	{
		// For a level 7 building this returns "Vanguard Warship Level 7".
		return string.Format("Vanguard Warship Level {0}", b.level);
	}
	
	protected override string getItalianText ()
	{
		return string.Format("Nave da Guerra Avanguardia Livello {0}", b.level);
	}
	
	protected override string getChineseSimpleText ()
	{
		// Here the number leads the text: level 7 gives "7等级先锋".
		return string.Format("{0}等级先锋", b.level);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format("{0}等級先鋒", b.level);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format("前衛部隊の軍艦 レベル{0}", b.level);
	}
	
	protected override string getGermanText ()
	{
		return string.Format("Vanguard Kriegsschiff Level {0}", b.level);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format("Navire de guerre d'Avant-garde Niveau {0}", b.level);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format("Tàu chiến bộ binh Level {0}", b.level);
	}
	
	protected override string getDutchText ()
	{
		return string.Format("Vanguard oorlogsschip Niveau {0}", b.level);
	}
	
	protected override string getTurkishText ()
	{
		// The Turkish template ends with a space after the name, and that space is part of the
		// returned title.
		return string.Format("Seviye {0} Öncü Savaş Gemisi ", b.level);
	}
}
