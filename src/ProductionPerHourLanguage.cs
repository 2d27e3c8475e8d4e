/*
 * Gives the "production per hour" label for twelve languages, each ending in a colon and meant to
 * precede a value.
 */
using UnityEngine;

public class ProductionPerHourLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
	{
        return "Production per hour:";
	}

	protected override string getRussianText ()
	{
		return "Поступление в час:";
	}

	protected override string getSpanishText ()
	{
		return "Producción por hora:";
	}

	/// <summary>
	/// Italian, German and French end with a space after the colon, while the other versions stop
	/// right at it.
	/// </summary>
	protected override string getItalianText ()
	{
		return "Produzione all'ora: ";
	}

	/// <summary>
	/// Both Chinese versions and Japanese use a full-width colon.
	/// </summary>
	protected override string getChineseSimpleText ()
	{
		return "每小时生产：";
	}

	protected override string getChineseTradText ()
	{
		return "每小時生產：";
	}

	protected override string getJapaneseText ()
	{
		return "1時間毎の生産量：";
	}

	protected override string getGermanText ()
	{
		return "Produktion pro Stunde: ";
	}

	protected override string getFrenchText ()
	{
		// French puts a space before the colon as well as after it.
		return "Production par heure : ";
	}
		
	protected override string getVietNamText ()
	{
		return "Sản lượng mỗi giờ:";
	}

	protected override string getDutchText ()
	{
		return "Productie per uur:";
	}

	protected override string getTurkishText ()
	{
		return "Saatlik üretim:";
	}
}
