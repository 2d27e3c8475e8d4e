/// <summary>
/// Supplies the English text "Members" for this language adapter's label.
/// </summary>
public class MembersTextLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Members";
	}
}
