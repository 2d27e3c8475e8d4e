/// <summary>
/// Supplies only the English text, through the base adapter's override.
/// </summary>
public class ReaperGarrisionLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Reaper Garrison";
	}
}
