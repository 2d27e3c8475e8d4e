/// <summary>
/// Builds the localized title for upgrading a wheat field to a given level. The constructor stores
/// the target level once, and each getter inserts it into its language's pattern with
/// string.Format, so the same instance always yields the same number.
/// </summary>
public class TitleUpgradeWheatField : BaseLanguageAdapter
{
	/// <summary>
	/// This is the target level, not the current one: WheatFieldUpgradeDialogAdapter.getTitle
	/// passes b.level + 1, so a field at level 3 produces "Upgrade WheatField To Level 4".
	/// </summary>
	int level;
	
	public TitleUpgradeWheatField (int level)
	{
		this.level = level;
	}

	#region implemented abstract members of BaseLanguageAdapter
	protected override string getSpanishText ()
	{
		return string.Format ("Mejorar campo de trigo a nivel {0}", level);
	}

	protected override string getRussianText ()
	{
		return string.Format("Улучшить Пшеничное поле до Уровня {0}", level);
	}

	protected override string getEnglishText ()
	{
		return string.Format("Upgrade WheatField To Level {0}", level);
	}

	protected override string getItalianText ()
	{
		return string.Format("Aggiorna il Campo di Grano al Livello {0}", level);
	}

	protected override string getChineseSimpleText ()
	{
		return string.Format("将麦田升级到{0}级", level);
	}

	protected override string getChineseTradText ()
	{
		return string.Format("將麥田升級到{0}級", level);
	}

	protected override string getJapaneseText ()
	{
		return string.Format("麦畑をレベル{0}にアップグレードする", level);
	}

	protected override string getGermanText ()
	{
		return string.Format("Verbessere Weizenfeld auf Level {0}", level);
	}

	protected override string getFrenchText ()
	{
		return string.Format("Améliorer Champ de Blé au niveau {0}", level);
	}

	protected override string getVietNamText ()
	{
		return string.Format("Nâng cấp cánh đồng lúa lên level {0}", level);
	}

	protected override string getDutchText ()
	{
		return string.Format("Upgrade WheatField naar niveau {0}", level);
	}

	protected override string getTurkishText ()
	{
		// Turkish puts the number directly before ".seviyeye", so level 4 renders as "4.seviyeye".
		return string.Format("Buğday Tarlasını {0}.seviyeye geliştir.", level);
	}
	#endregion
}
