/// <summary>
/// Language adapter whose English text for this entry is "Size".
/// </summary>
public class SizeLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Size";
	}
}
