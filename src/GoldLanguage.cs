/*
 * Gives the gold resource name for twelve languages, each a fixed string with no trailing
 * punctuation.
 */
using UnityEngine;

public class GoldLanguage : BaseLanguageAdapter
{

	protected override string getEnglishText ()
	{
		return "Gold";
	}

	protected override string getRussianText ()
	{
		return "Золото";
	}

	protected override string getSpanishText ()
	{
		return "Oro";
	}

	protected override string getItalianText ()
	{
		return "Oro";
	}

	/// <summary>
	/// Simplified and Traditional Chinese share the same single character.
	/// </summary>
	protected override string getChineseSimpleText ()
	{
		return "金";
	}

	protected override string getChineseTradText ()
	{
		return "金";
	}

	protected override string getJapaneseText ()
	{
		return "ゴールド";
	}

	/// <summary>
	/// German returns the same word as English.
	/// </summary>
	protected override string getGermanText ()
	{
		return "Gold";
	}

	protected override string getFrenchText ()
	{
		return "Or";
	}

	protected override string getVietNamText ()
	{
		return "Vàng";
	}

	protected override string getDutchText ()
	{
		return "Goud";
	}

	protected override string getTurkishText ()
	{
		return "Altın";
	}
}
