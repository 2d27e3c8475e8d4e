/// <summary>
/// Language adapter whose English text marks an achievement as completed.
/// </summary>
public class AchievementCompletedLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Completed!";
	}
}
