/// <summary>
/// Supplies the English title "Choose Hero" through the base language adapter.
/// </summary>
public class TitleChooseHeroLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Choose Hero";
	}
}
