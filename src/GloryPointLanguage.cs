/*
 * Gives the short glory-points label for twelve languages, with no punctuation or line breaks.
 */
using UnityEngine;

public class GloryPointLanguage : BaseLanguageAdapter
{

	protected override string getEnglishText()
	{
		return "Glory Points";
	}

	protected override string getRussianText ()
	{
		return "Очки славы";
	}

	protected override string getSpanishText ()
	{
		return "Puntos de Gloria";
	}

	protected override string getItalianText ()
	{
		return "Punti Gloria";
	}

	protected override string getChineseSimpleText ()
	{
		return "荣耀点";
	}

	protected override string getChineseTradText ()
	{
		return "榮耀點";
	}

	protected override string getJapaneseText ()
	{
		return "グローリーポイント";
	}

	protected override string getGermanText ()
	{
		return "Ruhmespunkte";
	}

	protected override string getFrenchText ()
	{
		return "Points de Gloire";
	}

	protected override string getDutchText ()
	{
		return "Glorie punten";
	}

	/// <summary>
	/// The Vietnamese override returns the same English words as getEnglishText.
	/// </summary>
	protected override string getVietNamText ()
	{
		return "Glory Points";
	}

	protected override string getTurkishText ()
	{
		return "Zafer Puanları";
	}
}
