/// <summary>
/// Warning that no rewarded video is ready yet.
/// </summary>
public class VideoAdsIsLoadingAdapter : BaseNotificationAdapter
{
	protected override string getEnglishText()
	{
		return "Video is loading. Please try again in a moment.";
	}

	public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
