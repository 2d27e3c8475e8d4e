/// <summary>
/// Supplies the English title "Mailbox" through the base language adapter.
/// </summary>
public class TitleMailBoxLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Mailbox";
	}
}
