/// <summary>
/// Supplies the English label for a reward earned in the Single Arena.
/// </summary>
public class DescSingleArenaLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Reward from Single Arena";
	}
}
