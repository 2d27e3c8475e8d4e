/// <summary>
/// Builds the thunder tower upgrade title in twelve languages, each protected override inserting
/// the stored level into the {0} slot of its sentence through string.Format. Nothing checks the
/// number, so zero or negative values print as given. Callers read the result through getText,
/// which is inherited from BaseLanguageAdapter.
/// </summary>
public class TitleThunderUpgrade : BaseLanguageAdapter
{

	/// <summary>
	/// Level to display; the thunder tower adapter passes its building's level plus one, so a
	/// level-2 tower reads "Upgrade Thunder Tower To Level 3".
	/// </summary>
	int b;

	public TitleThunderUpgrade (int b)
	{
		this.b = b;
	}

	protected override string getSpanishText ()
	{
		return string.Format ("Mejorar torre de trueno a nivel {0}", b);
	}

	protected override string getRussianText ()
	{
		return string.Format ("Улучшить Громовую башню до Уровня {0}", b);
	}

	protected override string getEnglishText ()
	{
		return string.Format ("Upgrade Thunder Tower To Level {0}", b);
	}

	protected override string getItalianText ()
	{
		return string.Format ("Aggiorna la Torre Lampo al Livello {0}", b);
	}

	protected override string getChineseSimpleText ()
	{
		return string.Format ("升级雷霆塔至{0}级", b);
	}

	protected override string getChineseTradText ()
	{
		return string.Format ("升級雷霆塔至{0}級", b);
	}

	protected override string getJapaneseText ()
	{
		return string.Format ("雷タワーをレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText ()
	{
		return string.Format ("Verbessere Donnerturm auf Level {0}", b);
	}

	protected override string getFrenchText ()
	{
		return string.Format ("Améliorer Tour de Foudre au niveau {0}", b);
	}

	protected override string getVietNamText ()
	{
		return  string.Format ("Nâng cấp trụ sét lên level {0}", b);
	}

	protected override string getDutchText ()
	{
		return string.Format ("Upgrade bliksem Tower naar niveau {0}", b);
	}

	protected override string getTurkishText ()
	{
		return  string.Format ("Yıldırım Kulesini {0}.Seviyeye geliştir", b);
	}

}
