/*
 * Supplies the label "Ice Tower" through the BaseLanguageAdapter overrides. The class name says
 * Blizzard, but the text returned is "Ice Tower", and every language gets this English string.
 */
using UnityEngine;

public class BlizzardTowerLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Edit only this literal to rename the label for all ten languages.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Ice Tower";
	}

	/// <summary>
	/// This override and the ones below return getEnglishText.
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
