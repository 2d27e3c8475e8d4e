/// <summary>
/// Supplies the English text "Magic Armor" for this language adapter's label.
/// </summary>
public class MagicArmorLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Magic Armor";
	}
}
