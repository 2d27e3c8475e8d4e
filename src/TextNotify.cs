/// <summary>
/// Wraps a fixed message as a warning notification and returns the text unchanged for English.
/// </summary>
public class TextNotify : BaseNotificationAdapter
{
	private string text;

	public TextNotify(string text)
	{
		this.text = text;
	}

	public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}

	protected override string getEnglishText()
	{
		return text;
	}
}
