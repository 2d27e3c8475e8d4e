/// <summary>
/// Formats a magic gate's dialog title in twelve languages from the level of the BuildingV2 passed
/// in; MagicWallInfoDialogAdapter.getTitle() creates one per call.
/// </summary>
public class TitleMagicGateInfo : BaseLanguageAdapter {
	/// <summary>
	/// Kept as a reference and read through b.level inside each override, so the title shows the
	/// level at the moment getText runs, not at construction.
	/// </summary>
	BuildingV2 b;
	
	public TitleMagicGateInfo (BuildingV2 b)
	{
		// The building must be non-null before text is requested, because every override
		// dereferences b.level.
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format ("Puerta Mágica nivel {0}" ,b.level);
	}
	
	protected override string getRussianText ()
	{
		return string.Format ("Магические ворота Уровень {0}" ,b.level );
	}
	
	protected override string getEnglishText ()
	{
		return string.Format ("Magic Gate Level {0}",b.level);
	}
	
	protected override string getItalianText ()
	{
		return string.Format ("Portone Magico Livello {0}",b.level);
	}
	
	protected override string getChineseSimpleText ()
	{
		return string.Format ("{0}级魔门",b.level);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format ("{0}级魔門" ,b.level);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format ("魔法の扉レベル{0}" ,b.level );
	}
	
	protected override string getGermanText ()
	{
		return string.Format ("Magische Tor Level {0}",b.level);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format ("Porte Magique Niveau {0}" ,b.level);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format ("Cổng Phép Level {0}" , b.level);
	}
	
	protected override string getDutchText ()
	{
		return string.Format ("Magische poort Niveau {0}",b.level);
	}
	
	protected override string getTurkishText ()
	{
		return string.Format ("Seviye {0} Büyülü Kapı",b.level);
	}
}
