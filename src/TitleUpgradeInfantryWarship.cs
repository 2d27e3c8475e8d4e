/// <summary>
/// Formats the infantry warship upgrade title in twelve languages, each protected override placing
/// the stored level into its own sentence through string.Format. The class stores nothing else and
/// does not check the number, so zero or negative levels print as given. Callers read the result
/// through getText, which is inherited from BaseLanguageAdapter.
/// </summary>
public class TitleUpgradeInfantryWarship : BaseLanguageAdapter
{
	/// <summary>
	/// Level to display; the infantry adapter passes level+1 once the building is past level 0, so
	/// a level-4 warship reads "Upgrade Vanguard Warship To Level 5".
	/// </summary>
	int b;

	public TitleUpgradeInfantryWarship (int b)
	{
		this.b = b;
	}

	protected override string getSpanishText ()
	{
		return string.Format ("Mejorar barco de guerra de vanguardia a nivel {0}", b);
	}

	protected override string getRussianText ()
	{
		return string.Format ("Улучшить Авангардный корабль до Уровня {0}", b);
	}

	protected override string getEnglishText ()
	{
		return string.Format ("Upgrade Vanguard Warship To Level {0}", b);
	}

	protected override string getItalianText ()
	{
		return string.Format ("Aggiorna Nave da Guerra Avanguardia al Livello {0}", b);
	}

	protected override string getChineseSimpleText ()
	{
		return string.Format ("升级先锋军舰到{0}级", b);
	}

	protected override string getChineseTradText ()
	{
		return string.Format ("升級先鋒軍艦到{0}級", b);
	}

	protected override string getJapaneseText ()
	{
		return string.Format ("前衛部隊の軍艦をレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText ()
	{
		return string.Format ("Verbessere Vanguard-Kriegsschiff auf Level {0}", b);
	}

	protected override string getFrenchText ()
	{
		return string.Format ("Améliorer Navire de guerre d'Avant-garde au niveau {0}", b);
	}

	protected override string getVietNamText ()
	{
		return string.Format ("Nâng cấp tàu chiến bộ binh lên level {0}", b);
	}

	protected override string getDutchText ()
	{
		return string.Format ("Upgrade Vanguard Warship naar niveau {0}", b);
	}

	protected override string getTurkishText ()
	{
		return string.Format ("Öncü Savaş gemisini {0}.Seviyeye geliştir", b);
	}
}
