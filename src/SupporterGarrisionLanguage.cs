/// <summary>
/// Supplies the English label "Supporter Garrison" through the base language adapter.
/// </summary>
public class SupporterGarrisionLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Supporter Garrison";
	}
}
