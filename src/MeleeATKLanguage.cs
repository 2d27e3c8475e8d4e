/// <summary>
/// Supplies the English text "Melee ATK" for this language adapter's label.
/// </summary>
public class MeleeATKLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Melee ATK";
	}
}
