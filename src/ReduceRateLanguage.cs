/// <summary>
/// English-only label whose text speaks of reducing battle cost.
/// </summary>
public class ReduceRateLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Reduce battle cost";
	}
}
