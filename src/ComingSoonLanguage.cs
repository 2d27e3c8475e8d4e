/*
 * Provides a "Coming soon!" notice in twelve languages, with one override of a BaseLanguageAdapter
 * hook per language; each returns a constant string and takes no input.
 */
using UnityEngine;

public class ComingSoonLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
		return "Coming soon!";
    }

	protected override string getSpanishText()
	{
		return "¡Muy pronto!";
	}


	protected  override string getRussianText()
	{
		return "Скоро будет!";
	}
	
	protected  override string getItalianText()
	{
		return "In Arrivo!";
	}
	
	protected  override string getChineseSimpleText()
	{
		return "快来了！";
	}
	
	
	
	protected  override string getChineseTradText()
	{
		return "快來了！";
	}
	
	protected  override string getJapaneseText()
	{
		return "近日追加予定です！";
	}

	protected override string getGermanText ()
	{
		return "Kommt bald!";
	}
	
	
	/// <summary>
	/// The French text keeps a space before the exclamation mark, following French typographic
	/// convention; the other entries have none.
	/// </summary>
	protected override string getFrenchText()
	{
		return "Bientôt disponible !";
	}
	
	protected override string getVietNamText()
	{
		return "Sắp tới sẽ mở!";
	}
	
	protected override string getDutchText()
	{
		return "Binnenkort!";
	}

	protected override string getTurkishText()
	{
		return "Yakında gelecek!";
	}
}
