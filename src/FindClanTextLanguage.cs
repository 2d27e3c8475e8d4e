/*
 * Returns the caption for finding a clan as twelve BaseLanguageAdapter overrides, each returning
 * one constant string. Both Chinese getters return identical text, while the Japanese, German and
 * French getters each phrase the caption in their own way.
 */
using UnityEngine;

public class FindClanTextLanguage : BaseLanguageAdapter {
	protected override string getEnglishText()
	{
		return "Find Clan";
	}

	protected override string getSpanishText()
	{
		return "Encontrar Clan";
	}

	protected override string getRussianText()
	{
		return "Найти клан";
	}

	protected override string getItalianText()
	{
		return "Cerca Clan";
	}

	protected override string getChineseSimpleText()
	{
		return "找氏族";
	}

	protected override string getChineseTradText()
	{
		return "找氏族";
	}

	protected override string getJapaneseText()
	{
		return "クランを探す";
	}

	protected override string getGermanText()
	{
		return "Clan Suchen";
	}

	protected override string getFrenchText()
	{
		return "Trouver un Clan";
	}

	protected override string getVietNamText()
	{
		return "Tìm Clan";
	}

	protected override string getDutchText()
	{
		return "Vind clan";
	}

	protected override string getTurkishText()
	{
		return "Klan Bul";
	}
}
