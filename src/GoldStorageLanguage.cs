/// <summary>
/// Gives "Gold Storage" as this adapter's English text for language lookup.
/// </summary>
public class GoldStorageLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Gold Storage";
	}
}
