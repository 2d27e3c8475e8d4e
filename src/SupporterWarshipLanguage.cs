/// <summary>
/// Supplies the English label "Supporter Warship" through the base language adapter.
/// </summary>
public class SupporterWarshipLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Supporter Warship";
	}
}
