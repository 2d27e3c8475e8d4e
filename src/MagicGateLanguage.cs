/// <summary>
/// Supplies the English text "Magic Gate" for this language adapter's label.
/// </summary>
public class MagicGateLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Magic Gate";
	}
}
