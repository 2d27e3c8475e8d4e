/// <summary>
/// Builds the ice tower upgrade title in twelve languages, each protected override inserting the
/// stored level into the {0} slot of its sentence through string.Format. Nothing checks the number,
/// so zero or negative values print as given. Callers read the result through getText, which is
/// inherited from BaseLanguageAdapter.
/// </summary>
public class TitleIceUpgrade : BaseLanguageAdapter
{
	/// <summary>
	/// Level shown in the title by every override; passing 3 yields "Upgrade Ice Tower To Level 3"
	/// in English and "升级冰塔至3级" in simplified Chinese.
	/// </summary>
	int b;

	public TitleIceUpgrade (int b)
	{
		this.b = b;
	}

	protected override string getSpanishText ()
	{
		return  string.Format ("Mejorar torre de hielo a nivel {0}", b);
	}

	protected override string getRussianText ()
	{
		return string.Format ("Улучшить Ледяную башню до Уровня {0}", b);
	}

	protected override string getEnglishText ()
	{
		return  string.Format ("Upgrade Ice Tower To Level {0}", b);
	}


	protected override string getItalianText ()
	{
		return string.Format ("Aggiorna la Torre di Ghiaccio al Livello {0}", b);
	}

	protected override string getChineseSimpleText ()
	{
		return string.Format ("升级冰塔至{0}级", b);
	}

	protected override string getChineseTradText ()
	{
		return  string.Format ("升級冰塔至{0}級", b);
	}

	protected override string getJapaneseText ()
	{
		return string.Format ("氷タワーをレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText ()
	{
		return string.Format ("Verbessere Eisturm auf Level {0}", b);
	}

	protected override string getFrenchText ()
	{
		return string.Format ("Améliorer Tour de Glace au niveau {0}", b);
	}

	protected override string getVietNamText ()
	{
		return   string.Format ("Nâng cấp trụ băng lên level {0}", b);
	}

	protected override string getDutchText ()
	{
		return string.Format ("Upgrade ijs Tower naar niveau {0}", b);
	}

	protected override string getTurkishText ()
	{
		return string.Format ("Buz Kulesini {0}.Seviyeye geliştir", b);
	}

}
