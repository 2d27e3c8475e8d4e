/// <summary>
/// Supplies the fixed English text "Offensive Colossus" for this language adapter.
/// </summary>
public class OffensiveColossusLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Offensive Colossus";
	}
}
