/// <summary>
/// Returns the fixed name of the Market Tax achievement title in ten languages. There is no
/// constructor state or formatting, and each override returns a literal, so every instance gives
/// the same text for a given language.
/// </summary>
public class TitleMarketTaxAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Market Tax";
	}

	protected override string getSpanishText()
	{
		return "Impuesto de mercado";
	}

	protected override string getRussianText()
	{
		return "Рыночный налог";
	}

	protected override string getItalianText()
	{
		return "Tassa del Mercato";
	}

	protected override string getChineseSimpleText()
	{
		return "市场税";
	}

	protected override string getChineseTradText()
	{
		return "市場稅";
	}

	protected override string getJapaneseText()
	{
		return "大富豪";
	}

	protected override string getGermanText()
	{
		return "Marktsteuer";
	}

	protected override string getFrenchText()
	{
		return "Taxe Marchande";
	}

	protected override string getDutchText()
	{
		return "Markt belasting";
	}
}
