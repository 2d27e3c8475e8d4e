/// <summary>
/// Supplies the English label "Thorn Gate" through the base language adapter.
/// </summary>
public class ThornGateLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Thorn Gate";
	}
}
