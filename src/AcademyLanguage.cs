/*
 * Supplies the label "Academy" through the BaseLanguageAdapter overrides. Only the English text is
 * defined, and every other language override returns that same string.
 */
using UnityEngine;

public class AcademyLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// The one literal in this class, and the source for every other language.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Academy";
	}

	/// <summary>
	/// Spanish and the remaining overrides return the English text by calling getEnglishText.
	/// </summary>
	protected override string getSpanishText()
	{
		return getEnglishText();
	}

	protected override string getRussianText()
	{
		return getEnglishText();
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
