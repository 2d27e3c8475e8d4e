/// <summary>
/// Warning on tapping a unit whose research is still in progress.
/// </summary>
public class UnitIsUpgradingNotifycationAdapter : BaseNotificationAdapter
{
	protected override string getEnglishText()
	{
		return "This unit is being upgraded!";
	}

	public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
