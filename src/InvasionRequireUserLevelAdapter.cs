/// <summary>
/// Warning that the player's level is below the Invasion requirement; every language takes the
/// text of RequiredLevelInvasionLanguage.
/// </summary>
public class InvasionRequireUserLevelAdapter : BaseNotificationAdapter
{
	protected override string getEnglishText()
	{
		return new RequiredLevelInvasionLanguage().getText();
	}

	public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
