/// <summary>
/// Gives "Hero" as this adapter's English text for language lookup.
/// </summary>
public class HeroLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Hero";
	}
}
