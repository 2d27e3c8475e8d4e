/// <summary>
/// Supplies the fixed English text "Miracle Gate" for this language adapter.
/// </summary>
public class MiracleGateLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Miracle Gate";
	}
}
