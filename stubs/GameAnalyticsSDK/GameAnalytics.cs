// Stand-in for the GameAnalytics SDK (GameAnalyticsSDK): resource events, plain, records nothing.
namespace GameAnalyticsSDK
{
    public enum GAResourceFlowType { Undefined = 0, Source = 1, Sink = 2 }

    public static class GameAnalytics
    {
        public static void NewResourceEvent(GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId) { }
    }
}
