/// <summary>
/// Supplies the English text "Link" for the mail box link label.
/// </summary>
public class LinkMailBoxLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Link";
	}
}
