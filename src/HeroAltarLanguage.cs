/// <summary>
/// Gives "Hero Altar" as this adapter's English text for language lookup.
/// </summary>
public class HeroAltarLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Hero Altar";
	}
}
