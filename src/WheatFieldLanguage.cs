/// <summary>
/// Gives the fixed English text "Wheat Field" for display.
/// </summary>
public class WheatFieldLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Wheat Field";
	}
}
