/// <summary>
/// Language adapter whose English text is the fixed label "Hero Power".
/// </summary>
public class HeroPowerLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Hero Power";
	}
}
