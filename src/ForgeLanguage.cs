/// <summary>
/// Supplies the English text for the Forge label.
/// </summary>
public class ForgeLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Forge";
	}
}
