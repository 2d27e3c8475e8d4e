/// <summary>
/// Gives the fixed English text "Vice Leader" for display.
/// </summary>
public class ViceLeaderLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Vice Leader";
	}
}
