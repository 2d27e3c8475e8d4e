/*
 * Returns the label for a global chat channel in twelve languages through BaseLanguageAdapter's
 * per-language overrides, each a fixed literal with no state.
 */
using UnityEngine;

public class GloBalLanguageChat : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
		return "Global";
    }

	protected override string getSpanishText()
	{
		return "Global";
	}


	protected  override string getRussianText()
	{
		return "Глобальный";
	}
	
	protected  override string getItalianText()
	{
		return "Totale";
	}
	
	protected  override string getChineseSimpleText()
	{
		return "全球";
	}
	
	
	
	protected  override string getChineseTradText()
	{
		return "全球";
	}

	protected  override string getJapaneseText()
	{
		return "世界";
	}

	/// <summary>
	/// The German and French literals end in a space, and that space is part of the returned text.
	/// </summary>
	protected override string getGermanText ()
	{
		return "Global ";
	}
	
	
	protected override string getFrenchText()
	{
		return "Global ";
	}
	
	protected override string getVietNamText()
	{
		return "Thế giới";
	}
	
	protected override string getDutchText()
	{
		return "Globaal";
	}

	protected override string getTurkishText()
	{
		return "Dünya";
	}
}
