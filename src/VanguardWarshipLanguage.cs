/// <summary>
/// Gives the fixed English text "Vanguard Warship" for display.
/// </summary>
public class VanguardWarshipLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Vanguard Warship";
	}
}
