/*
 * Returns the localized label for a crest through twelve BaseLanguageAdapter overrides, each
 * returning a constant string. The Spanish and Italian getters return the same spelling, as do
 * both Chinese getters, while the Japanese getter has its own text.
 */
using UnityEngine;

public class CrestTextLanuguage : BaseLanguageAdapter {

	protected override string getEnglishText()
	{
		return "Crest";
	}

	protected override string getSpanishText()
	{
		return "Cresta";
	}

	protected override string getRussianText()
	{
		return "Герб";
	}

	protected override string getItalianText()
	{
		return "Cresta";
	}

	protected override string getChineseSimpleText()
	{
		return "冠";
	}

	protected override string getChineseTradText()
	{
		return "冠";
	}

	protected override string getJapaneseText()
	{
		return "紋章";
	}

	protected override string getGermanText()
	{
		return "Wappen";
	}

	protected override string getFrenchText()
	{
		return "Blason";
	}

	protected override string getVietNamText()
	{
		return "Biểu tượng";
	}

	protected override string getDutchText()
	{
		return "Teken";
	}

	protected override string getTurkishText()
	{
		return "Arma";
	}
}
