/// <summary>
/// Formats a thorn gate's dialog title in twelve languages from the given BuildingV2's level;
/// ThornWallInfoDialogAdapter.getTitle() creates a new one on each call.
/// </summary>
public class TitleThornGateInfo : BaseLanguageAdapter {
	/// <summary>
	/// Only the reference is stored, and b.level is read inside each override, so the title tracks
	/// level changes made after construction.
	/// </summary>
	BuildingV2 b;
	
	public TitleThornGateInfo (BuildingV2 b)
	{
		// A null building here surfaces only later, as an exception when an override dereferences
		// b.level.
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format ("Puerta de Espinas nivel {0}" , b.level);
	}
	
	protected override string getRussianText ()
	{
		return string.Format ("Шипастые ворота Уровень {0}", b.level);
	}
	
	protected override string getEnglishText ()
	{
		// For level 5 this yields "Thorn Gate Level 5"; German, by contrast, shows "Stacheltor
		// Level 5".
		return string.Format ("Thorn Gate Level {0}", b.level);
	}
	
	protected override string getItalianText ()
	{
		return string.Format ("Portone di Spine Livello {0}", b.level);
	}
	
	protected override string getChineseSimpleText ()
	{
		return string.Format ("{0}级刺门", b.level);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format ("{0}級刺門", b.level);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format ("荊の扉レベル{0}", b.level);
	}
	
	protected override string getGermanText ()
	{
		return string.Format ("Stacheltor Level {0}", b.level);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format ("Porte Épineuse Niveau {0}" , b.level);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format ("Cổng gai level {0}" , b.level);
	}
	
	protected override string getDutchText ()
	{
		return string.Format ("Doorn poort Niveau {0}", b.level);
	}
	
	protected override string getTurkishText ()
	{
		return string.Format ("Seviye {0} Dikenli Kapı", b.level);
	}
}
