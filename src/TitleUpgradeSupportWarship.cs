/// <summary>
/// Formats the supporter warship upgrade title in twelve languages, each protected override placing
/// the stored level into its own sentence through string.Format. The class stores nothing else and
/// does not check the number, so zero or negative levels print as given. Callers read the result
/// through getText, which is inherited from BaseLanguageAdapter.
/// </summary>
public class TitleUpgradeSupportWarship : BaseLanguageAdapter
{
	/// <summary>
	/// Level to display; the supporter adapter passes level+1 once the building is past level 0, so
	/// a level-4 warship reads "Upgrade Supporter Warship To Level 5".
	/// </summary>
	int b;

	public TitleUpgradeSupportWarship (int b)
	{
		this.b = b;
	}

	protected override string getSpanishText ()
	{
		return string.Format ("Mejorar barco de guerra defensor a nivel {0}", b);
	}

	protected override string getRussianText ()
	{
		return string.Format ("Улучшить Вспомогательный корабль до Уровня {0}", b);
	}

	protected override string getEnglishText ()
	{
		return  string.Format ("Upgrade Supporter Warship To Level {0}", b);
	}

	protected override string getItalianText ()
	{
		return string.Format ("Aggiorna Nave da Guerra di Supporto al Livello {0}", b);
	}

	protected override string getChineseSimpleText ()
	{
		return  string.Format ("升级支援舰到{0}级", b);
	}

	protected override string getChineseTradText ()
	{
		return string.Format ("升級支援艦到{0}級", b);
	}

	protected override string getJapaneseText ()
	{
		return string.Format ("援護部隊の軍艦をレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText ()
	{
		return string.Format ("Verbessere Helfer-Kriegsschiff auf Level {0}", b);
	}

	protected override string getFrenchText ()
	{
		return string.Format ("Améliorer Navire de guerre de Support au niveau {0}", b);
	}

	protected override string getVietNamText ()
	{
		return string.Format ("Nâng cấp tàu chiến cung bình lên level {0}", b);
	}

	protected override string getDutchText ()
	{
		return  string.Format ("Upgrade Supporter Warship naar niveau {0}", b);
	}

	protected override string getTurkishText ()
	{
		return string.Format ("Destekçi Savaş gemisini {0}.Seviyeye geliştir", b);
	}
}
