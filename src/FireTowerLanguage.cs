/*
 * Supplies the label "Devastation Tower" through the BaseLanguageAdapter overrides. The class name
 * says Fire, but the text returned is "Devastation Tower", and it is used for every language.
 */
using UnityEngine;

public class FireTowerLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Every language shown reads this string through getEnglishText.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Devastation Tower";
	}

	/// <summary>
	/// Spanish and the overrides after it return the English text.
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
