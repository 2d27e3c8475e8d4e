/// <summary>
/// Builds the localized goal text for collecting gold. The constructor formats the completion count
/// once with GameUtils.formatNumber, and every language override inserts that string at {0}, so the
/// count is fixed when the object is created.
/// </summary>
public class DesMarketTax71AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Pre-formatted count; the overrides read it but never change it.
	/// </summary>
	private string num;

	public DesMarketTax71AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Collect {0} gold", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Recolecta {0} oro", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Соберите {0} золота", num);
	}

	protected override string getItalianText()
	{
		return string.Format("Raccoglio {0} lingotti d'oro", num);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("收集 {0} 金", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("收集 {0} 金", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("{0}ゴールドを獲得", num);
	}

	protected override string getGermanText()
	{
		return string.Format("Sammle {0} Gold", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Collectez {0} or", num);
	}

	protected override string getDutchText()
	{
		return string.Format("Verzamel {0} goud", num);
	}
}
