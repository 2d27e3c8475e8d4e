/// <summary>
/// Supplies the display name "Ghoul" through ten language overrides. Every override forwards to
/// getEnglishText, so the same English word is returned for each language.
/// </summary>
public class Name1400Language : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return getEnglishText();
	}

	protected override string getRussianText()
	{
		return getEnglishText();
	}

	/// <summary>
	/// This is the single literal behind the class. Editing it renames the unit in all ten
	/// overrides together.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Ghoul";
	}

	protected override string getItalianText()
	{
		return getEnglishText();
	}

	protected override string getChineseSimpleText()
	{
		return getEnglishText();
	}

	protected override string getChineseTradText()
	{
		return getEnglishText();
	}

	protected override string getJapaneseText()
	{
		return getEnglishText();
	}

	protected override string getGermanText()
	{
		return getEnglishText();
	}

	protected override string getFrenchText()
	{
		return getEnglishText();
	}

	protected override string getVietNamText()
	{
		return getEnglishText();
	}
}
