/*
 * Supplies the label "Defensive Colossus" through the BaseLanguageAdapter overrides. Only English
 * has its own string, and each of the nine other language methods returns getEnglishText.
 */
using UnityEngine;

public class DefensiveColossusLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// The other nine overrides read their text from this literal.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Defensive Colossus";
	}

	/// <summary>
	/// This and each later override return the English string as is.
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
