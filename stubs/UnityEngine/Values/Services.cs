// Stand-in for UnityEngine (Unity engine API): RemoteSettings, Analytics and SocialPlatforms.Range; plain, no service behind them.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class RemoteSettings
    {
        /// <summary>
        /// Always returns defaultValue here; Unity returns the key's fetched remote value when it
        /// has one.
        /// </summary>
        public static bool GetBool(string key, bool defaultValue) => defaultValue;
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok, NotInitialized, AnalyticsDisabled, TooManyItems, SizeLimitReached, TooManyRequests, InvalidData, UnsupportedPlatform }

    public static class Analytics
    {
        /// <summary>
        /// Every event method here sends nothing and returns Ok.
        /// </summary>
        public static AnalyticsResult CustomEvent(string customEventName) => AnalyticsResult.Ok;
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData) => AnalyticsResult.Ok;
    }
}

namespace UnityEngine.Analytics.Experimental
{
    public static class AnalyticsEvent
    {
        public static AnalyticsResult FirstInteraction(string actionId = null, IDictionary<string, object> eventData = null) => AnalyticsResult.Ok;
        public static AnalyticsResult TutorialStart(string tutorialId = null, IDictionary<string, object> eventData = null) => AnalyticsResult.Ok;
        public static AnalyticsResult TutorialStep(int stepIndex, string tutorialId = null, IDictionary<string, object> eventData = null) => AnalyticsResult.Ok;
        public static AnalyticsResult TutorialComplete(string tutorialId = null, IDictionary<string, object> eventData = null) => AnalyticsResult.Ok;
    }
}

namespace UnityEngine.SocialPlatforms
{
    public struct Range
    {
        public int from;
        public int count;

        public Range(int fromValue, int valueCount) { from = fromValue; count = valueCount; }
    }
}
