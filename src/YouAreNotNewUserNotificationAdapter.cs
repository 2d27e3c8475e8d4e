/*
 * Warning-type notification telling the player they are not a new user, with English text only
 * here.
 */
using UnityEngine;

public class YouAreNotNewUserNotificationAdapter : BaseNotificationAdapter {
    public YouAreNotNewUserNotificationAdapter() {
    }
    public override NotifyController.NotifyType getNotificationType() {
        return NotifyController.NotifyType.warning;
    }

    protected override string getEnglishText() {
        return "You are not new user.";
    }
}
