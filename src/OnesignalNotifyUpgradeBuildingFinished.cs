/*
 * Schedules a OneSignal push to the current player for when a building upgrade finishes, if the
 * remote setting "push_when_building_finish" is true. doPush builds the payload from the localized
 * text, the player id and a send time of server time plus build duration, then posts it. The
 * shared static callbacks only record the outcome in oneSignalDebugMessage.
 */
using UnityEngine;

using OneSignalPush.MiniJSON;
using System.Collections.Generic;

public class OneSignalNotifyUpgradeBuildingFinished {
	static string oneSignalDebugMessage;

	string buildingName;
	int buildingLv;
	long buildTimeInSecond;

	public OneSignalNotifyUpgradeBuildingFinished(string buildingName,int buildingLv,long buildTime) {
		this.buildingName = buildingName;
		this.buildingLv = buildingLv;
		// buildTime arrives in milliseconds; integer division drops the remainder, e.g. 90500
		// becomes 90 seconds.
		buildTimeInSecond = buildTime / 1000;
	}

	/// <summary>
	/// These are static fields, so every instance shares these callbacks and overwrites the same
	/// debug message.
	/// </summary>
	static OneSignal.OnPostNotificationSuccess ub = delegate(Dictionary<string, object> responseSuccess) {
		oneSignalDebugMessage = "Notification posted successful! Delayed by about 30 secounds to give you time to press the home button to see a notification vs an in-app alert.\n" + Json.Serialize (responseSuccess);
	};

	static OneSignal.OnPostNotificationFailure uc = delegate(Dictionary<string, object> responseFailure) {
		oneSignalDebugMessage = "Notification failed to post:\n" + Json.Serialize (responseFailure);
	};

	public void doPush() {
		if(UARemoteSettings.getBool("push_when_building_finish")) {
			string p1SubscriptionId = OneSignalController.playerId;

            Debug.LogFormat("post notification building {0},{1} after second{2} - playerid {3}",buildingName,buildingLv,buildTimeInSecond,p1SubscriptionId);
			Dictionary<string, object> diccreate = new Dictionary<string, object>();
			string text = new BuildingUpgradedCompleteNotifycationAdapter(buildingName,buildingLv).getText();
			diccreate.Add("contents", new Dictionary<string, string> {
				{ "en", text}
			});
			// Targets only this device's OneSignal player id.
			diccreate.Add("include_player_ids", new List<string> { p1SubscriptionId });
			System.DateTime dtBegin = GameUtils.parseDateTime(SmartFoxConnection.serverTime);
			// Send time = server time in UTC + build seconds, formatted as an invariant ISO 8601
			// UTC timestamp.
			diccreate.Add("send_after", dtBegin.ToUniversalTime().AddSeconds(buildTimeInSecond).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", System.Globalization.CultureInfo.InvariantCulture));

			OneSignal.PostNotification(diccreate, ub, uc);
		}
	}

}
