/// <summary>
/// Supplies the elite ghoul display name through ten language overrides. All of them forward to
/// getEnglishText and return one English string with an embedded color tag.
/// </summary>
public class Name1450Language : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return getEnglishText();
	}

	protected override string getRussianText()
	{
		return getEnglishText();
	}

	protected override string getEnglishText()
	{
		// The markup travels with the text. Every language receives this exact string, color tag
		// included.
		return "<color='#fed820'>Elite</color> Ghoul";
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
