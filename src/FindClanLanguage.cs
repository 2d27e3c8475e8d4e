/*
 * Supplies the label for a find action in twelve languages. Each override returns one fixed
 * string, and BaseLanguageAdapter decides which override is used. Simplified and traditional
 * Chinese have separate overrides, so each can return its own script form.
 */
using UnityEngine;

public class FindClanLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Find";
	}
	protected override string getSpanishText()
	{
		return "Encontrar";
	}
	protected override string getRussianText()
	{
		return "Найти";
	}
	protected override string getItalianText()
	{
		return "Cerca";
	}
	protected override string getChineseSimpleText()
	{
		return "搜寻";
	}
	protected override string getChineseTradText()
	{
		return "搜尋";
	}
	protected override string getJapaneseText()
	{
		return "探す";
	}
	protected override string getGermanText()
	{
		return "Suchen";
	}
	protected override string getFrenchText()
	{
		return "Trouver";
	}
	protected override string getVietNamText()
	{
		return "Tìm";
	}
	protected override string getDutchText()
	{
		return "Vind";
	}
    protected override string getTurkishText()
    {
        return "Bul";
    }
}
