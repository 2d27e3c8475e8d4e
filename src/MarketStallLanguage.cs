/// <summary>
/// Supplies the English text "Market Stall" for this language adapter's label.
/// </summary>
public class MarketStallLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Market Stall";
	}
}
