/// <summary>
/// Formats a miracle gate's dialog title in twelve languages from the level of the given
/// BuildingV2; MiracleWallInfoDialogAdapter.getTitle() creates one per call and returns getText().
/// </summary>
public class TitleMiracleGateInfo : BaseLanguageAdapter {
	/// <summary>
	/// Only a reference is kept; b.level is read during formatting, so a level change after
	/// construction still shows up in the title.
	/// </summary>
	BuildingV2 b;
	
	public TitleMiracleGateInfo (BuildingV2 b)
	{
		// No copy of the level is made here, and a null building causes an exception only when an
		// override runs.
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format ("Milagro puerta nivel {0}" ,b.level);
	}
	
	protected override string getRussianText ()
	{
		return string.Format ("Чудо ворота уровень {0}" ,b.level );
	}
	
	protected override string getEnglishText ()
	{
		return string.Format ("Miracle Gate Level {0}",b.level);
	}
	
	protected override string getItalianText ()
	{
		return string.Format ("Miracolo Gate livello {0}",b.level);
	}
	
	protected override string getChineseSimpleText ()
	{
		return string.Format ("奇迹门水平{0}",b.level);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format ("奇跡門水準{0}" ,b.level);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format ("ミラクル ゲート レベル{0}" ,b.level );
	}
	
	protected override string getGermanText ()
	{
		return string.Format ("Wunder-Gate-Level {0}",b.level);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format ("Miracle porte niveau {0}" ,b.level);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format ("Cổng huyền bí Level {0}" , b.level);
	}
	
	protected override string getDutchText ()
	{
		return string.Format ("Wonder poort Niveau {0}",b.level);
	}
	
	protected override string getTurkishText ()
	{
		return string.Format ("Seviye {0} Mucize Kapısı",b.level);
	}
}
