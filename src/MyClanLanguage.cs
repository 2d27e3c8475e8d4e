/*
 * Supplies the "My Clan" label in twelve languages, one fixed string per override, and
 * BaseLanguageAdapter chooses among them. The simplified and traditional Chinese overrides return
 * identical text, so editing one does not update the other.
 */
using UnityEngine;

public class MyClanLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "My Clan";
	}
	protected override string getSpanishText()
	{
		return "Mi Clan";
	}
	protected override string getRussianText()
	{
		return "Мой клан";
	}
	protected override string getItalianText()
	{
		return "Il Mio Clan";
	}
	protected override string getChineseSimpleText()
	{
		return "我的氏族";
	}
	protected override string getChineseTradText()
	{
		return "我的氏族";
	}
	protected override string getJapaneseText()
	{
		return "マイクラン";
	}
	protected override string getGermanText()
	{
		return "Mein Clan";
	}
	protected override string getFrenchText()
	{
		return "Mon Clan";
	}
	protected override string getVietNamText()
	{
		return "Clan của tôi";
	}
	protected override string getDutchText()
	{
		return "Mijn clan";
	}
    protected override string getTurkishText()
    {
        return "Klanım";
    }
}
