/// <summary>
/// Formats a thorn gate level title in twelve languages from an int level given to the constructor;
/// TitleThornGateInfo gives the same English wording from BuildingV2.level.
/// </summary>
public class TitleThorGateData : BaseLanguageAdapter {
	/// <summary>
	/// Level number substituted as {0}; fixed for the instance's lifetime.
	/// </summary>
	int b;
	
	public TitleThorGateData (int b)
	{
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format ("Puerta nivel {0}" , b);
	}
	
	protected override string getRussianText ()
	{
		return string.Format ("ворот Уровень {0}", b);
	}
	
	protected override string getEnglishText ()
	{
		return string.Format ("Thorn Gate Level {0}", b);
	}
	
	protected override string getItalianText ()
	{
		return string.Format ("Portone di Spine Livello {0}", b);
	}
	
	protected override string getChineseSimpleText ()
	{
		// Level 5 gives "5级刺门" here and "5級刺門" in the traditional override below.
		return string.Format ("{0}级刺门", b);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format ("{0}級刺門", b);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format ("荊の扉レベル{0}", b);
	}
	
	protected override string getGermanText ()
	{
		return string.Format ("Stacheltor Level {0}", b);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format ("Porte Épineuse Niveau {0}" , b);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format ("Cổng gai Level {0}" , b);
	}
	
	protected override string getDutchText ()
	{
		return string.Format ("Doorn poort Niveau {0}", b);
	}
	
	protected override string getTurkishText ()
	{
		// Turkish puts {0} before the gate name, so level 5 gives "Seviye 5 Dikenli Kapı".
		return string.Format ("Seviye {0} Dikenli Kapı", b);
	}
}
