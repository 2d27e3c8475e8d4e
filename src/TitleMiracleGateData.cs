/// <summary>
/// Formats a miracle gate level title in twelve languages from a level number passed as an int,
/// without needing a BuildingV2; TitleMiracleGateInfo produces matching text from BuildingV2.level.
/// </summary>
public class TitleMiracleGateData : BaseLanguageAdapter {
	/// <summary>
	/// Stored once in the constructor and used as argument {0} by every override.
	/// </summary>
	int b;
	
	public TitleMiracleGateData (int b)
	{
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format ("Milagro puerta nivel {0}" ,b);
	}
	
	protected override string getRussianText ()
	{
		return string.Format ("Чудо ворота уровень {0}" ,b );
	}
	
	protected override string getEnglishText ()
	{
		// For level 2 this returns "Miracle Gate Level 2"; the Turkish override puts the number
		// right after "Seviye" at the start.
		return string.Format ("Miracle Gate Level {0}",b);
	}
	
	protected override string getItalianText ()
	{
		return string.Format ("Miracolo Gate livello {0}",b);
	}
	
	protected override string getChineseSimpleText ()
	{
		return string.Format ("奇迹门水平{0}",b);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format ("奇跡門水準{0}" ,b);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format ("ミラクル ゲート レベル{0}" ,b );
	}
	
	protected override string getGermanText ()
	{
		return string.Format ("Wunder-Gate-Level {0}",b);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format ("Miracle porte niveau {0}" ,b);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format ("Cổng huyền bí Level {0}" , b);
	}
	
	protected override string getDutchText ()
	{
		return string.Format ("Wonder poort Niveau {0}",b);
	}
	
	protected override string getTurkishText ()
	{
		return string.Format ("Seviye {0} Mucize Kapısı",b);
	}
}
