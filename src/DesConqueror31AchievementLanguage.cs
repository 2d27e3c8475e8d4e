/// <summary>
/// Builds the localized goal text for destroying enemy strongholds. The constructor turns the
/// completion count into a display string once through GameUtils.formatNumber, and each language
/// override places that string at {0}, so all ten texts show the same count.
/// </summary>
public class DesConqueror31AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Set once in the constructor; the overrides only read it, so changing the count means
	/// creating a new instance.
	/// </summary>
	private string num;

	public DesConqueror31AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Destroy {0} enemy stronghold", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Destruye {0} fortalezas enemigas", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Уничтожьте {0} вражеских крепостей", num);
	}

	protected override string getItalianText()
	{
		return string.Format("Distriggu {0} roccaforti nemiche", num);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("摧毁 {0} 个敌方据点", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("摧毀 {0} 個敵方據點", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("敵の拠点を{0}つ破壊", num);
	}

	protected override string getGermanText()
	{
		return string.Format("Zerstöre {0} gegnerische Festungen  ", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Détruisez {0} bastions ennemis ", num);
	}

	protected override string getDutchText()
	{
		return string.Format("Vernietig {0} vijandelijke bolwerken", num);
	}
}
