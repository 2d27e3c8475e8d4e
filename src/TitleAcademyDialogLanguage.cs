/// <summary>
/// Supplies the English title "Academy" through the base language adapter.
/// </summary>
public class TitleAcademyDialogLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Academy";
	}
}
