/// <summary>
/// Supplies the English text "Leader" for this language adapter's label.
/// </summary>
public class LeaderLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Leader";
	}
}
