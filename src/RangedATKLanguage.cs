/// <summary>
/// Supplies only the English text for a ranged attack label.
/// </summary>
public class RangedATKLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Ranged ATK";
	}
}
