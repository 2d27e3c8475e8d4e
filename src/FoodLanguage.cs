/*
 * Gives the food resource name as a fixed string for eleven languages. Turkish is not overridden
 * here, so that case is left to BaseLanguageAdapter.
 */
using UnityEngine;

public class FoodLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Food";
	}

	protected override string getRussianText ()
	{
		return "Продовольствие";
	}

	protected override string getSpanishText ()
	{
		return "Alimento";
	}

	protected override string getItalianText ()
	{
		return "Cibo";
	}

	protected override string getChineseSimpleText ()
	{
		return "食物";
	}

	/// <summary>
	/// Traditional Chinese returns the same characters as Simplified Chinese.
	/// </summary>
	protected override string getChineseTradText ()
	{
		return "食物";
	}

	protected override string getJapaneseText ()
	{
		return "食料";
	}

	protected override string getGermanText ()
	{
		return "Nahrung";
	}

	protected override string getFrenchText ()
	{
		return "Nourriture";
	}

	protected override string getVietNamText ()
	{
		return "Lương thực";
	}

	protected override string getDutchText ()
	{
		return "Alimento";
	}
}
