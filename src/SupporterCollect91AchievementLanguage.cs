/// <summary>
/// Formats the completion count once and overrides only the English goal text, placing the count at
/// {0}.
/// </summary>
public class SupporterCollect91AchievementLanguage : BaseLanguageAdapter
{
	private string num;

	public SupporterCollect91AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Defeat {0} Elven Ruins waves", num);
	}
}
