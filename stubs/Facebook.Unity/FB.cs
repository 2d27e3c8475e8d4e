// Stand-in for the Facebook SDK for Unity (Facebook.Unity): app event logging, plain, records nothing.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public static class FB
    {
        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) { }
        public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null) { }
    }
}
