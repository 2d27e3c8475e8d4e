/// <summary>
/// Formats the cavalry warship upgrade title in twelve languages, each protected override placing
/// the stored level into its own sentence through string.Format. The class stores nothing else and
/// does not check the number, so zero or negative levels print as given. Callers read the result
/// through getText, which is inherited from BaseLanguageAdapter.
/// </summary>
public class TitleUpgradeCavarlyWarship : BaseLanguageAdapter
{
	/// <summary>
	/// Level to display; the cavalry adapter passes level+1 once the building is past level 0, so a
	/// level-4 warship reads "Upgrade Cavalry Warship To Level 5".
	/// </summary>
	int b;

	public TitleUpgradeCavarlyWarship (int b)
	{
		this.b = b;
	}

	protected override string getSpanishText ()
	{
		return string.Format ("Mejorar barco de guerra de caballería a nivel {0}", b);
	}

	protected override string getRussianText ()
	{
		return string.Format ("Улучшить Кавалерийский корабль до Уровня {0}", b);
	}

	protected override string getEnglishText ()
	{
		return string.Format ("Upgrade Cavalry Warship To Level {0}", b);
	}
		
	protected override string getItalianText ()
	{
		return string.Format ("Aggiorna Nave da Guerra Calvario al Livello {0}", b);
	}

	protected override string getChineseSimpleText ()
	{
		return string.Format ("升级骑兵军舰至{0}级", b);
	}

	protected override string getChineseTradText ()
	{
		return string.Format ("升級騎兵軍艦至{0}級", b);
	}

	protected override string getJapaneseText ()
	{
		return string.Format ("奇兵隊の軍艦をレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText ()
	{
		return string.Format ("Verbessere Kavallerie-Kriegsschiff auf Level {0}", b);
	}

	protected override string getFrenchText ()
	{
		return string.Format ("Améliorer Navire de Guerre de Cavalerie au Niveau {0}", b);
	}

	protected override string getVietNamText ()
	{
		return string.Format ("Nâng cấp tàu chiến kỵ binh lên level {0}", b);
	}

	protected override string getDutchText ()
	{
		return string.Format ("Upgrade Cavalry Warship naar niveau {0}", b);
	}

	protected override string getTurkishText ()
	{
		return  string.Format ("Süvari Savaş gemisini {0}.Seviyeye geliştir", b);
	}
}
