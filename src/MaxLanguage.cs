/// <summary>
/// Returns the short word for a maximum as a label, one constant per language.
/// </summary>
public class MaxLanguage : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "Máximo";
	}

	protected override string getRussianText()
	{
		return "Макс.";
	}

	protected override string getEnglishText()
	{
		return "Max";
	}

	protected override string getItalianText()
	{
		return "Massimo";
	}
		
	protected override string getChineseSimpleText()
	{
		return "最大值";
	}

	/// <summary>
	/// Traditional Chinese returns the same string as simplified Chinese.
	/// </summary>
	protected override string getChineseTradText()
	{
		return "最大值";
	}

	/// <summary>
	/// Japanese returns the Latin capitals MAX, while English, German, French, Vietnamese and Dutch
	/// share the mixed-case Max.
	/// </summary>
	protected override string getJapaneseText()
	{
		return "MAX";
	}

	protected override string getGermanText()
	{
		return "Max";
	}

	protected override string getFrenchText()
	{
		return "Max";
	}

	protected override string getVietNamText()
	{
		return "Max";
	}

	protected override string getDutchText()
	{
		return "Max";
	}

	protected override string getTurkishText()
	{
		return "Azami";
	}
}
