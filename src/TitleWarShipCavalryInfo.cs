/// <summary>
/// Title for the cavalry warship dialog. It stores the building and formats its level into one
/// template per language, twelve in all. CavalryWarshipInfoDialogAdapter.getTitle creates an
/// instance and returns getText.
/// </summary>
public class TitleWarShipCavalryInfo : BaseLanguageAdapter
{
	/// <summary>
	/// Read by every override, so a null building makes any text call throw when b.level is
	/// accessed.
	/// </summary>
	private BuildingV2 b;
	
	public TitleWarShipCavalryInfo(BuildingV2 b)
	{
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format("Barco de guerra de caballería Nivel {0}", b.level);
	}
	
	protected override string getRussianText ()
	{
		return string.Format("Кавалерийский корабль Уровень {0}", b.level);
	}
	
	protected override string getEnglishText ()
	{
		// With b.level at 4 this yields "Cavalry Warship Level 4". The level is read at call time,
		// so an upgrade done before the call shows up.
		return string.Format("Cavalry Warship Level {0}", b.level);
	}
	
	protected override string getItalianText ()
	{
		return string.Format("Nave da Guerra Calvario Livello {0}", b.level);
	}
	
	protected override string getChineseSimpleText ()
	{
		// The Chinese templates put the number before the text: level 4 gives "4等级骑兵".
		return string.Format("{0}等级骑兵", b.level);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format("{0}等級騎兵", b.level);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format("奇兵隊の軍艦 レベル{0}", b.level);
	}
	
	protected override string getGermanText ()
	{
		return string.Format("Kavallerie Level {0}", b.level);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format("Navire de guerre de Cavalerie Niveau {0}", b.level);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format("Tàu Chiến kỵ binh Level {0}", b.level);
	}
	
	protected override string getDutchText ()
	{
		return string.Format("Cavalerie oorlogsschip Niveau {0}", b.level);
	}
	
	protected override string getTurkishText ()
	{
		// Turkish also leads with the level: level 4 gives "Seviye 4 Süvari Savaş gemisi".
		return string.Format("Seviye {0} Süvari Savaş gemisi", b.level);
	}
}
