/// <summary>
/// Formats the skirmisher warship upgrade title in twelve languages, each protected override
/// placing the stored level into its own sentence through string.Format. The class stores nothing
/// else and does not check the number, so zero or negative levels print as given. Callers read the
/// result through getText, which is inherited from BaseLanguageAdapter.
/// </summary>
public class TitleUpgradeSkirmisherWarship : BaseLanguageAdapter
{
	/// <summary>
	/// Level to display; the skirmisher adapter passes level+1 once the building is past level 0,
	/// so a level-4 warship reads "Upgrade Reaper Warship To Level 5".
	/// </summary>
	int b;

	public TitleUpgradeSkirmisherWarship (int b)
	{
		this.b = b;
	}

	protected override string getSpanishText ()
	{
		return string.Format ("Mejorar barco de guerra segador a nivel {0}", b);
	}

	protected override string getRussianText ()
	{
		return  string.Format ("Улучшить Жнец-корабль до Уровня {0}", b);
	}

	protected override string getEnglishText ()
	{
		return  string.Format ("Upgrade Reaper Warship To Level {0}", b);
	}

	protected override string getItalianText ()
	{
		return string.Format ("Aggiorna Nave da Guerra Mietitrice al Livello {0}", b);
	}

	protected override string getChineseSimpleText ()
	{
		return string.Format ("升级收割机军舰到{0}级", b);
	}

	protected override string getChineseTradText ()
	{
		return string.Format ("升級收割機軍艦到{0}級", b);
	}

	protected override string getJapaneseText ()
	{
		return  string.Format ("死神の軍艦をレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText ()
	{
		return string.Format ("Verbessere Reaper-Kriegsschiff auf Level {0}", b);
	}

	protected override string getFrenchText ()
	{
		return string.Format ("Améliorer Navire de guerre de Faucheur au niveau {0}", b);
	}

	protected override string getVietNamText ()
	{
		return string.Format ("Nâng cấp tàu chiến súng bình lên level {0}", b);
	}

	protected override string getDutchText ()
	{
		return string.Format ("Upgrade Reaper oorlogsschip naar niveau {0}", b);
	}

	protected override string getTurkishText ()
	{
		return  string.Format ("Biçici Savaş gemisini {0}.Seviyeye geliştir", b);
	}

}
