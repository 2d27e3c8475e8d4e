/// <summary>
/// Supplies the fixed English Facebook invitation text for this language adapter.
/// </summary>
public class NoteFacebookLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Like our Facebook page for news, events and gifts!";
	}
}
