/// <summary>
/// Gives "Health bonus" as this adapter's English text for language lookup.
/// </summary>
public class HealthBonusLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Health bonus";
	}
}
