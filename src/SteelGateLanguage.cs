/// <summary>
/// Supplies the English label "Steel Gate" for the shared language adapter.
/// </summary>
public class SteelGateLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Steel Gate";
	}
}
