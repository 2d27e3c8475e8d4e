/// <summary>
/// Formats a steel gate level title in twelve languages from an int level supplied at construction;
/// TitleStellGateInfo builds its steel title from BuildingV2.level instead.
/// </summary>
public class TitleStellGateData : BaseLanguageAdapter {
	/// <summary>
	/// Level value used as {0}; it never changes after the constructor runs.
	/// </summary>
	int b;
	
	public TitleStellGateData (int b)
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
		return string.Format ("Steel Gate Level {0}",b);
	}
	
	protected override string getItalianText ()
	{
		return string.Format ("Portone d'Acciaio Livello {0}",b);
	}
	
	protected override string getChineseSimpleText ()
	{
		return string.Format ("{0}级钢门",b);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format ("{0}级鋼門" ,b);
	}
	
	protected override string getJapaneseText ()
	{
		// Japanese appends the number directly after "レベル" with no space: level 7 gives "鉄の扉レベル7".
		return string.Format ("鉄の扉レベル{0}" ,b );
	}
	
	protected override string getGermanText ()
	{
		return string.Format ("Stahltor Level {0}",b);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format ("Porte d'Acier Niveau {0}" ,b);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format ("Cổng Thép Level {0}" , b);
	}
	
	protected override string getDutchText ()
	{
		return string.Format ("Stalen poort Niveau {0}",b);
	}
	
	protected override string getTurkishText ()
	{
		// Turkish order puts the level before the gate name: level 7 gives "Seviye 7 Çelik Kapı".
		return string.Format ("Seviye {0} Çelik Kapı",b);
	}
}
