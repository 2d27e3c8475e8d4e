/// <summary>
/// Supplies the fixed English text "Observatory" for this language adapter.
/// </summary>
public class ObservatoryLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Observatory";
	}
}
