/// <summary>
/// Supplies the fixed English text "News" for this language adapter.
/// </summary>
public class NewsMailBoxLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "News";
	}
}
