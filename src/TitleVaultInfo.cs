/// <summary>
/// Title for the vault info dialog. It keeps the building it is given and inserts that building's
/// level into a per-language template with string.Format. VaultInfoDialogAdapter.getTitle builds
/// one and returns its getText.
/// </summary>
public class TitleVaultInfo : BaseLanguageAdapter 
{
	/// <summary>
	/// Set once in the constructor and read on every text call. If it is null, each text method
	/// throws NullReferenceException when it reads b.level.
	/// </summary>
	private BuildingV2 b;
	
	public TitleVaultInfo(BuildingV2 b)
	{
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format("Cámara acorazada nivel {0}", b.level);
	}
	
	protected override string getRussianText ()
	{
		return string.Format("Склеп уровень {0}", b.level);
	}
	
	protected override string getEnglishText ()
	{
		// The level is read when the method runs, not when the object is built. For a level 3
		// vault this returns "Vault Level 3".
		return string.Format("Vault Level {0}", b.level);
	}
	
	protected override string getItalianText ()
	{
		return string.Format("Livello {0} del Vault ", b.level);
	}
	
	protected override string getChineseSimpleText ()
	{
		return string.Format("保险库级别{0}", b.level);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format("保險庫級別{0}", b.level);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format("ヴォールト ・ レベル {0}", b.level);
	}
	
	protected override string getGermanText ()
	{
		return string.Format("Tresor-Stufe {0}", b.level);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format("Chapelle niveau {0}", b.level);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format("Hầm Level {0}", b.level);
	}

	protected override string getDutchText ()
	{
		return string.Format("Kluis Niveau {0}", b.level);
	}
	
	protected override string getTurkishText ()
	{
		// Turkish puts the number first: level 3 gives "Seviye 3 Mahzen".
		return string.Format("Seviye {0} Mahzen", b.level);
	}
}
