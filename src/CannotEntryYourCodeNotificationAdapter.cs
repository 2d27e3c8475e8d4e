/*
 * Warns that the invitation code could not be entered to claim a reward, in English only; other
 * languages fall back to the base class.
 */
using UnityEngine;

public class CannotEntryYourCodeNotificationAdapter : BaseNotificationAdapter {

	public CannotEntryYourCodeNotificationAdapter() {
		
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}

	protected override string getEnglishText() {
		return "Can not entry your invitation code to claim";
	}
}
