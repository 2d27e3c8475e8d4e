/// <summary>
/// Title for the wheat field info dialog. It stores the building and formats its level into one of
/// twelve language templates. WheatfieldInfoDialogAdapter.getTitle constructs it and returns
/// getText.
/// </summary>
public class TitleWheat_FieldInfo :  BaseLanguageAdapter
{
	/// <summary>
	/// Used by every override; a null building makes each text call throw on b.level.
	/// </summary>
	private BuildingV2 b;
	
	public TitleWheat_FieldInfo(BuildingV2 b)
	{
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format("Campo de Trigo nivel {0}", b.level);
	}
	
	protected override string getRussianText ()
	{
		return string.Format("Пшеничное поле Уровень {0}", b.level);
	}
	
	protected override string getEnglishText ()
	{
		// For level 6 this returns "Wheat Field Level 6", read from the building at call time.
		return string.Format("Wheat Field Level {0}", b.level);
	}
	
	protected override string getItalianText ()
	{
		return string.Format("Campo di Grano Livello {0}", b.level);
	}
	
	protected override string getChineseSimpleText ()
	{
		// The number precedes the text in the Chinese templates: level 6 gives "6级麦田".
		return string.Format("{0}级麦田", b.level);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format("{0}級麥田", b.level);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format("麦畑 レベル{0}", b.level);
	}
	
	protected override string getGermanText ()
	{
		return string.Format("Weizenfeld Level {0}", b.level);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format("Champ de Blé Niveau {0}", b.level);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format("Cánh đồng lúa Level {0}", b.level);
	}

	protected override string getDutchText ()
	{
		return string.Format("Tarweveld Niveau {0}", b.level);
	}
	
	protected override string getTurkishText ()
	{
		// Turkish puts the level first: "Seviye 6 Buğday Tarlası".
		return string.Format("Seviye {0} Buğday Tarlası", b.level);
	}
}
