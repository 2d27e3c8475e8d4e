/// <summary>
/// Matchmaking countdown text; the remaining time is inserted exactly as the caller formatted it.
/// </summary>
public class WaitingMatchMakingLanguage : BaseLanguageAdapter
{
	private string remainTime;

	public WaitingMatchMakingLanguage(string remainTime)
	{
		this.remainTime = remainTime;
	}

	protected override string getEnglishText()
	{
		return string.Format("Matchmaking ends in {0}", remainTime);
	}
}
