/// <summary>
/// Builds the localized goal text for collecting food. The completion count is formatted once in
/// the constructor through GameUtils.formatNumber, and each language override drops that string
/// into its {0} slot, before or after the noun as the language needs.
/// </summary>
public class DesCropsHarvest81AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Holds the pre-formatted count shared by all ten overrides.
	/// </summary>
	private string num;

	public DesCropsHarvest81AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Collect {0} food", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Recolecta {0} alimentos", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Соберите {0} продовольствия", num);
	}

	protected override string getItalianText()
	{
		return string.Format("Raccogli {0} cibo", num);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("收集 {0} 食物", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("收集 {0} 食物", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("{0}食料を獲得", num);
	}

	protected override string getGermanText()
	{
		return string.Format("Sammle {0} Nahrung", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Collectez {0} nourriture", num);
	}

	protected override string getDutchText()
	{
		return string.Format("Verzamel {0} voedsel", num);
	}
}
