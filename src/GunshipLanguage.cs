/// <summary>
/// Gives "Gunship" as this adapter's English text for language lookup.
/// </summary>
public class GunshipLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Gunship";
	}
}
