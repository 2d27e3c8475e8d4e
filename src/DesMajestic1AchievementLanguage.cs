/// <summary>
/// Builds the localized goal text for upgrading the castle. Here the constructor argument is shown
/// as a target level, formatted once through GameUtils.formatNumber and placed at {0} by each of
/// the ten language overrides.
/// </summary>
public class DesMajestic1AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Formatted target level, assigned only in the constructor and read by every language getter.
	/// </summary>
	private string num;

	public DesMajestic1AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Upgrade castle to level {0}", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Mejorar castillo a nivel {0}", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Доведите замок до уровня {0}", num);
	}

	protected override string getItalianText()
	{
		return string.Format("Aggiorna il Castello al livello {0}", num);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("将城堡升级至 {0} 级", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("將城堡升級至 {0} 級", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("城塞をレベル{0}にアップグレード", num);
	}

	protected override string getGermanText()
	{
		return string.Format("Verbesserung des Schlosses auf Level {0} ", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Améliorez le château au niveau {0}", num);
	}

	protected override string getDutchText()
	{
		return string.Format("Upgrade kasteel naar level {0}", num);
	}
}
