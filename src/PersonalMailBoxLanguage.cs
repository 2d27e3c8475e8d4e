/// <summary>
/// Supplies the fixed English text "Personal" for this language adapter.
/// </summary>
public class PersonalMailBoxLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Personal";
	}
}
