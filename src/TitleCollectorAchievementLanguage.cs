/// <summary>
/// Returns the English title "Supporter Collect"; no other language is overridden.
/// </summary>
public class TitleCollectorAchievementLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Supporter Collect";
	}
}
