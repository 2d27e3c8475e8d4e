/// <summary>
/// Supplies the English text for the gold capacity label through this adapter.
/// </summary>
public class Left1CastleInfo : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Gold capacity";
	}
}
