/*
 * Creating an instance clears OneSignal notifications via OneSignal.ClearOneSignalNotifications.
 */
using UnityEngine;

using OneSignalPush.MiniJSON;

public class OneSignalCancelNotificationUpgradeBuilding {

	public OneSignalCancelNotificationUpgradeBuilding(string id) {
        OneSignal.ClearOneSignalNotifications();
	}

}
