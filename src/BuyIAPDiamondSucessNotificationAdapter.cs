/// <summary>
/// Info notice after a diamond purchase went through.
/// </summary>
public class BuyIAPDiamondSucessNotificationAdapter : BaseNotificationAdapter
{
	private int diamond;

	public BuyIAPDiamondSucessNotificationAdapter(int diamond)
	{
		this.diamond = diamond;
	}

	protected override string getEnglishText()
	{
		return string.Format("Purchase successful! You have received {0} diamonds.", diamond);
	}
}
