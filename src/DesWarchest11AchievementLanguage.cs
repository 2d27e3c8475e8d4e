/// <summary>
/// Builds the localized goal text for completing raid expeditions. The constructor formats the
/// completion count once with GameUtils.formatNumber, and each language override places that string
/// at {0}; several languages, such as Italian, Japanese and German, put the count at the start.
/// </summary>
public class DesWarchest11AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Pre-formatted count, set only in the constructor and shared by all ten overrides.
	/// </summary>
	private string num;

	public DesWarchest11AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Successfully completed raid expedition {0} times", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Saqueaste exitosamente la expedición {0} veces", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Осуществите {0} успешных рейдов на экспедиции", num);
	}

	protected override string getItalianText()
	{
		return string.Format("{0} spedizioni di successo", num);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("成功考察 {0} 次", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("成功考察 {0} 次", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("{0}回探検を成功させる", num);
	}

	protected override string getGermanText()
	{
		return string.Format("{0} erfolgreiche Angriffe ", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Expédition réussie {0} fois", num);
	}

	protected override string getDutchText()
	{
		return string.Format("Voltooi de roof expeditie {0} keer", num);
	}
}
