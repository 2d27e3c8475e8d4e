/// <summary>
/// Formats a magic gate level title in twelve languages from a plain int given to the constructor,
/// so no BuildingV2 is needed; TitleMagicGateInfo builds the same kind of title from
/// BuildingV2.level.
/// </summary>
public class TitleMagicGateData : BaseLanguageAdapter {
	/// <summary>
	/// Level number, fixed at construction; showing another level needs a new instance.
	/// </summary>
	int b;
	
	public TitleMagicGateData (int b)
	{
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format ("Puerta nivel {0}" ,b);
	}
	
	protected override string getRussianText ()
	{
		return string.Format ("ворот Уровень {0}" ,b );
	}
	
	protected override string getEnglishText ()
	{
		return string.Format ("Magic Gate Level {0}",b);
	}
	
	protected override string getItalianText ()
	{
		return string.Format ("Portone Magico Livello {0}",b);
	}
	
	protected override string getChineseSimpleText ()
	{
		// Chinese puts the number first: level 4 gives "4级魔门", while English gives "Magic Gate
		// Level 4".
		return string.Format ("{0}级魔门",b);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format ("{0}级魔門" ,b);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format ("魔法の扉レベル{0}" ,b );
	}
	
	protected override string getGermanText ()
	{
		return string.Format ("Magische Tor Level {0}",b);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format ("Porte Magique Niveau {0}" ,b);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format ("Cổng phép level {0}" , b);
	}
	
	protected override string getDutchText ()
	{
		return string.Format ("Magische poort Niveau {0}",b);
	}
	
	protected override string getTurkishText ()
	{
		return string.Format ("Seviye {0} Büyülü Kapı",b);
	}
}
