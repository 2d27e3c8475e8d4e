/// <summary>
/// Returns the fixed name of the Crops Harvest achievement title in ten languages. There is no
/// state or formatting; each override returns a literal, so every instance gives the same text.
/// </summary>
public class TitleCropsHarvestAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Crops Harvest";
	}

	protected override string getSpanishText()
	{
		return "Recolectar Cosecha";
	}

	protected override string getRussianText()
	{
		return "Сбор урожая";
	}

	protected override string getItalianText()
	{
		return "Raccolto di Grano";
	}

	protected override string getChineseSimpleText()
	{
		return "作物收获";
	}

	/// <summary>
	/// This string is the same as the simplified Chinese one.
	/// </summary>
	protected override string getChineseTradText()
	{
		return "作物收获";
	}

	protected override string getJapaneseText()
	{
		return "一流農家";
	}

	protected override string getGermanText()
	{
		return "Ernte";
	}

	protected override string getFrenchText()
	{
		return "Récolte des Cultures";
	}

	protected override string getDutchText()
	{
		return "Oogst";
	}
}
