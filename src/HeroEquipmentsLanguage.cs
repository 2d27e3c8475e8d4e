/// <summary>
/// Gives "Equipments" as this adapter's English text for language lookup.
/// </summary>
public class HeroEquipmentsLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Equipments";
	}
}
