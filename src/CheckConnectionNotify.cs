/*
 * Asks the player to check their connection, as a warning with English text only; other languages
 * use the base class.
 */
using UnityEngine;

public class CheckConnectionNotify : BaseNotificationAdapter {

	public CheckConnectionNotify() {
	
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}

	protected override string getEnglishText() {
		return "Please check your connection!";
	}
}
