/// <summary>
/// Supplies the "Logo" label in twelve languages through BaseLanguageAdapter getter overrides that
/// each return a fixed literal. Most languages reuse "Logo"; the Russian, Chinese and Japanese
/// getters return their own words.
/// </summary>
public class LogoLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Stateless, so construction adds nothing.
    /// </summary>
    public LogoLanguage()
    {

    }
    protected override string getEnglishText ()
	{
		return "Logo";
	}
	protected override string getSpanishText ()
	{
		return "Logo";
	}
	protected override string getRussianText ()
	{
		return "Эмблема";
	}
	protected override string getItalianText ()
	{
		return "Logo";
	}
	protected override string getChineseSimpleText ()
	{
		return "商标";
	}
	protected override string getChineseTradText ()
	{
		return "商標";
	}
	protected override string getJapaneseText ()
	{
		return "ロゴ";
	}
	protected override string getGermanText ()
	{
		return "Logo";
	}
	protected override string getFrenchText ()
	{
		return "Logo";
	}

	protected override string getVietNamText ()
	{
		return "Logo";
	}

	protected override string getDutchText ()
	{
		return "Logo";
	}

	protected override string getTurkishText ()
	{
		return "Logo";
	}

}
