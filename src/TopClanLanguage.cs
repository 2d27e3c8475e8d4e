/*
 * Supplies the top-clan ranking title in twelve languages, each override returning one fixed
 * string that BaseLanguageAdapter selects. Italian, German, French and Dutch reuse the English
 * "Top Clan" text. Only the Chinese pair differs in script form between simplified and
 * traditional.
 */
using UnityEngine;

public class TopClanLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Top Clan";
	}
	protected override string getSpanishText()
	{
		return "Top de clanes";
	}
	protected override string getRussianText()
	{
		return "Лучшие кланы";
	}
	protected override string getItalianText()
	{
		return "Top Clan";
	}
	protected override string getChineseSimpleText()
	{
		return "顶级氏族";
	}
	protected override string getChineseTradText()
	{
		return "頂級氏族";
	}
	protected override string getJapaneseText()
	{
		return "トップクラン";
	}
	protected override string getGermanText()
	{
		return "Top Clan";
	}
	protected override string getFrenchText()
	{
		return "Top Clan";
	}
	protected override string getVietNamText()
	{
		return "BXH Clan";
	}
	protected override string getDutchText()
	{
		return "Top Clan";
	}
    protected override string getTurkishText()
    {
        return "En İyi Klanlar";
    }
}
