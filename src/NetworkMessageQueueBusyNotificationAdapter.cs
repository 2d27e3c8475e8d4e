/// <summary>
/// Warning-type notification whose English text asks the player to retry on a busy network.
/// </summary>
public class NetworkMessageQueueBusyNotificationAdapter : BaseNotificationAdapter
{
	protected override string getEnglishText()
	{
		return "The network is busy, please try again in a moment!";
	}

	public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
