/*
 * Supplies the word for a clan chat label in twelve languages by overriding the per-language hooks
 * of BaseLanguageAdapter; each override returns a fixed literal and keeps no state.
 */
using UnityEngine;

public class ClanLanguageChat : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
		return "Clan";
    }

	protected override string getSpanishText()
	{
		return "Clan";
	}


	protected  override string getRussianText()
	{
		return "Клан";
	}
	
	protected  override string getItalianText()
	{
		return "Clan";
	}
	
	protected  override string getChineseSimpleText()
	{
		return "氏族";
	}
	
	
	
	protected  override string getChineseTradText()
	{
		return "氏族";
	}

	protected  override string getJapaneseText()
	{
		return "クラン";
	}


	protected override string getGermanText ()
	{
		return "Clan";
	}
	
	
	protected override string getFrenchText()
	{
		return "Clan";
	}
	
	protected override string getVietNamText()
	{
		return "Clan";
	}
	
	protected override string getDutchText()
	{
		return "Clan";
	}

	/// <summary>
	/// Turkish uses the spelling with K rather than the form that English shares with several other
	/// languages here.
	/// </summary>
	protected override string getTurkishText()
	{
		return "Klan";
	}
}
