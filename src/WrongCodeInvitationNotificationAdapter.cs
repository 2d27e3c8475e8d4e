/*
 * Warning-type notification reporting a wrongly entered invitation code, with English text defined
 * in this class.
 */
using UnityEngine;

public class WrongCodeInvitationNotificationAdapter : BaseNotificationAdapter {
	public WrongCodeInvitationNotificationAdapter() {
	}
    public override NotifyController.NotifyType getNotificationType() {
        return NotifyController.NotifyType.warning;
    }
    protected override string getEnglishText() {
		return "Entry wrong code. Please try again,thanks!";
	}
}
