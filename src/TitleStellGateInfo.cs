/// <summary>
/// Formats a steel gate's dialog title in twelve languages from the given BuildingV2's level;
/// SteelWallInfoDialogAdapter.getTitle() creates one per call.
/// </summary>
public class TitleStellGateInfo : BaseLanguageAdapter {
	/// <summary>
	/// Held by reference; each override reads b.level when called, so the number is current as of
	/// getText, not of construction.
	/// </summary>
	BuildingV2 b;
	
	public TitleStellGateInfo (BuildingV2 b)
	{
		// Requires a non-null building by the time text is requested; every override dereferences
		// it.
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format ("Puerta de Acero nivel {0}" ,b.level);
	}
	
	protected override string getRussianText ()
	{
		return string.Format ("Стальные ворота Уровень {0}" ,b.level );
	}
	
	protected override string getEnglishText ()
	{
		// For a building at level 3 this returns "Steel Gate Level 3".
		return string.Format ("Steel Gate Level {0}",b.level);
	}
	
	protected override string getItalianText ()
	{
		return string.Format ("Portone d'Acciaio Livello {0}",b.level);
	}
	
	protected override string getChineseSimpleText ()
	{
		return string.Format ("{0}级钢门",b.level);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format ("{0}级鋼門" ,b.level);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format ("鉄の扉レベル{0}" ,b.level );
	}
	
	protected override string getGermanText ()
	{
		return string.Format ("Stahltor Level {0}",b.level);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format ("Porte d'Acier Niveau {0}" ,b.level);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format ("Cổng thép Level {0}" , b.level);
	}
	
	protected override string getDutchText ()
	{
		return string.Format ("Stalen poort Niveau {0}",b.level);
	}
	
	protected override string getTurkishText ()
	{
		return string.Format ("Seviye {0} Çelik Kapı",b.level);
	}
}
