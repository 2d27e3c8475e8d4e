/// <summary>
/// Gives "Health" as this adapter's English text for language lookup.
/// </summary>
public class HealthLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Health";
	}
}
