/// <summary>
/// Returns only the short level abbreviation for each language, with no number attached.
/// </summary>
public class LvLanguage : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "Nv.";
	}

	protected override string getRussianText()
	{
		return "ур.";
	}

	protected override string getEnglishText()
	{
		return "Lv.";
	}

	protected override string getItalianText()
	{
		return "Lv.";
	}
		
	/// <summary>
	/// Both Chinese variants use the same character, written in each script's form.
	/// </summary>
	protected override string getChineseSimpleText()
	{
		return "关.";
	}

	protected override string getChineseTradText()
	{
		return "關.";
	}

	/// <summary>
	/// Japanese spells the word out in katakana instead of abbreviating, yet still ends with a
	/// period like every other override here.
	/// </summary>
	protected override string getJapaneseText()
	{
		return "レベル.";
	}

	protected override string getGermanText()
	{
		return "Lv.";
	}

	protected override string getFrenchText()
	{
		return "Nv.";
	}

	protected override string getVietNamText()
	{
		return "Lv.";
	}

	protected override string getDutchText()
	{
		return "Lv.";
	}

	protected override string getTurkishText()
	{
		return "Svy.";
	}
}
