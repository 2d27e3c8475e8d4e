/// <summary>
/// Builds the localized goal text for gaining glory points. The point total is formatted once in
/// the constructor through GameUtils.formatNumber, and each of the ten language overrides inserts
/// that same string at its {0} placeholder.
/// </summary>
public class DesWarHero61AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Written only by the constructor, so the shown total cannot change after creation.
	/// </summary>
	private string num;

	public DesWarHero61AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Gain {0} glory points", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Gana {0} puntos de gloria", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Заработайте {0} очков славы", num);
	}

	protected override string getItalianText()
	{
		return string.Format("Guadagna {0} punti gloria", num);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("获得 {0} 个荣耀点", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("獲得 {0} 個榮耀點", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("{0}グローリーポイントを獲得", num);
	}

	protected override string getGermanText()
	{
		return string.Format("Sammle {0} Ruhmespunkte", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Gagnez {0} points de gloire", num);
	}

	protected override string getDutchText()
	{
		return string.Format("Verdien {0} glorie punten", num);
	}
}
