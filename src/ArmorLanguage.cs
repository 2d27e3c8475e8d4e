/// <summary>
/// Language adapter giving the English label for armor.
/// </summary>
public class ArmorLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Armor";
	}
}
