/// <summary>
/// Supplies only the English text, through the base adapter's override.
/// </summary>
public class ReaperWarshipLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Reaper Warship";
	}
}
