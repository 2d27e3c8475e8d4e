/*
 * Gives the label for a private chat channel in twelve languages, each an override of a
 * BaseLanguageAdapter hook that returns a fixed word and keeps no state.
 */
using UnityEngine;

public class PrivateLanguageChat : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
		return "Private";
    }

	protected override string getSpanishText()
	{
		return "Privado";
	}


	protected  override string getRussianText()
	{
		return "Личный";
	}
	
	protected  override string getItalianText()
	{
		return "Privata";
	}
	
	/// <summary>
	/// Both Chinese variants return identical characters for this label.
	/// </summary>
	protected  override string getChineseSimpleText()
	{
		return "私人的";
	}
	
	
	
	protected  override string getChineseTradText()
	{
		return "私人的";
	}

	protected  override string getJapaneseText()
	{
		return "個人";
	}


	protected override string getGermanText ()
	{
		return "Privat";
	}
	
	
	protected override string getFrenchText()
	{
		return "Privé";
	}
	
	protected override string getVietNamText()
	{
		return "Mật";
	}
	
	/// <summary>
	/// The Dutch and French overrides return the same accented word, "Privé".
	/// </summary>
	protected override string getDutchText()
	{
		return "Privé";
	}

	protected override string getTurkishText()
	{
		return "Özel";
	}
}
