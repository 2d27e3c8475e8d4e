/// <summary>
/// Title for the supporter warship dialog, created by SupporterWarshipInfoDialogAdapter.getTitle.
/// It holds the building and fills each language template's {0} with the building's level through
/// string.Format.
/// </summary>
public class TitleWarShipSupporterInfo : BaseLanguageAdapter
{
	/// <summary>
	/// Read by every text method. A null building causes a NullReferenceException when getText
	/// reaches b.level.
	/// </summary>
	private BuildingV2 b;
	
	public TitleWarShipSupporterInfo(BuildingV2 b)
	{
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format("Barco de guerra defensor Nivel {0}", b.level);
	}
	
	protected override string getRussianText ()
	{
		return string.Format("Вспомогательный корабль Уровень {0}", b.level);
	}
	
	protected override string getEnglishText ()
	{
		// With level 5 the English title is "Supporter Warship Level 5". The level is taken at
		// call time, not captured in the constructor.
		return string.Format("Supporter Warship Level {0}", b.level);
	}
	
	protected override string getItalianText ()
	{
		return string.Format("Nave da Guerra di Supporto Livello {0}", b.level);
	}
	
	protected override string getChineseSimpleText ()
	{
		// Chinese places the number first: level 5 gives "5等级支持".
		return string.Format("{0}等级支持", b.level);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format("{0}等级支持", b.level);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format("援護部隊の軍艦 レベル{0}", b.level);
	}
	
	protected override string getGermanText ()
	{
		return string.Format("Helfer Level {0}", b.level);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format("Navire de guerre de Support Niveau {0}", b.level);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format("Tàu chiến cung Level {0}", b.level);
	}
	
	protected override string getDutchText ()
	{
		return string.Format("Supporter oorlogschip Niveau {0}", b.level);
	}
	
	protected override string getTurkishText ()
	{
		// The Turkish title starts with the level: "Seviye 5 Destekçi Savaş gemisi" for level 5.
		return string.Format("Seviye {0} Destekçi Savaş gemisi", b.level);
	}
}
