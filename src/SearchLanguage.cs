/*
 * Returns the word for search through twelve BaseLanguageAdapter overrides, each returning a
 * constant string. Both Chinese getters return the same characters, while the Japanese getter has
 * its own two-character form, so changes to one Chinese override belong in the other as well.
 */
using UnityEngine;

public class SearchLanguage : BaseLanguageAdapter {
	protected override string getEnglishText()
	{
		return "Search";
	}

	protected override string getSpanishText()
	{
		return "Buscar";
	}

	protected override string getRussianText()
	{
		return "Поиск";
	}

	protected override string getItalianText()
	{
		return "Cerca";
	}

	protected override string getChineseSimpleText()
	{
		return "搜索";
	}

	protected override string getChineseTradText()
	{
		return "搜索";
	}

	protected override string getJapaneseText()
	{
		return "検索";
	}

	protected override string getGermanText()
	{
		return "Suchen";
	}

	protected override string getFrenchText()
	{
		return "Chercher";
	}

	protected override string getVietNamText()
	{
		return "Tìm";
	}

	protected override string getDutchText()
	{
		return "Zoeken";
	}

	protected override string getTurkishText()
	{
		return "Ara";
	}
}
