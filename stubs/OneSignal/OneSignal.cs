// Stand-in for the OneSignal push SDK (global class OneSignal): plain, posts nothing and answers nothing.
using System.Collections.Generic;

public static class OneSignal
{
    public delegate void OnPostNotificationSuccess(Dictionary<string, object> response);
    public delegate void OnPostNotificationFailure(Dictionary<string, object> response);

    public static void PostNotification(Dictionary<string, object> data, OnPostNotificationSuccess inOnPostNotificationSuccess, OnPostNotificationFailure inOnPostNotificationFailure) { }
    public static void ClearOneSignalNotifications() { }
    public static void SendTag(string tagName, string tagValue) { }
}
