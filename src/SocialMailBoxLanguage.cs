/// <summary>
/// Language adapter that supplies "Social" as its English text through getEnglishText.
/// </summary>
public class SocialMailBoxLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Social";
	}
}
