/// <summary>
/// Info notice for gems won from a campaign reward.
/// </summary>
public class HaveGotGemNotificationAdapter : BaseNotificationAdapter
{
	private string gemName;
	private int numGem;

	public HaveGotGemNotificationAdapter(string gemName, int numGem)
	{
		this.gemName = gemName;
		this.numGem = numGem;
	}

	protected override string getEnglishText()
	{
		return string.Format("You have got {0} x {1}!", numGem, gemName);
	}
}
