/// <summary>
/// Language adapter whose English text is the fixed label "Stats".
/// </summary>
public class HeroStatsLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Stats";
	}
}
