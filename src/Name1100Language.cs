/// <summary>
/// Supplies the display name "Pikemen" through ten language overrides. Every one of them forwards
/// to getEnglishText, so each language gets the identical English string.
/// </summary>
public class Name1100Language : BaseLanguageAdapter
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
	/// The single literal behind all ten overrides. Editing it here renames the unit in every
	/// language at once.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Pikemen";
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
