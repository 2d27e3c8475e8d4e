/*
 * Warns that the chosen name cannot be used, in English only; other languages use the base class
 * versions.
 */
using UnityEngine;

public class CanNotUseThisNameNotifycationAdapter : BaseNotificationAdapter {

	public CanNotUseThisNameNotifycationAdapter() {
	
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}

	protected override string getEnglishText() {
		return "You can't use this name";
	}
}
