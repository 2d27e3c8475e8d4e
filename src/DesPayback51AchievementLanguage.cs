/// <summary>
/// Builds the localized goal text for defeating the Black Knight a given number of times. The count
/// is formatted once in the constructor with GameUtils.formatNumber, and each of the ten language
/// overrides puts that string at its {0} placeholder.
/// </summary>
public class DesPayback51AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Only the constructor writes this value, so all overrides of one instance show the same
	/// count.
	/// </summary>
	private string num;

	public DesPayback51AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Defeat the Black Knight {0} time(s)", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Derrota al Caballero Negro {0} veces", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Победите Чёрных рыцарей {0} раза", num);
	}

	protected override string getItalianText()
	{
		return string.Format("Sconfiggi il Cavaliere Nero {0} volte", num);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("击败黑骑士 {0} 次", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("擊敗黑騎士 {0} 次", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("黒騎士を{0}回打倒", num);
	}

	protected override string getGermanText()
	{
		return string.Format("Besiege die Black Knight {0} Mal", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Battez le Chevalier Noir {0} fois", num);
	}

	protected override string getDutchText()
	{
		return string.Format("Versla de Zwarte Ridder {0} keer", num);
	}
}
