// Stand-in for Fabric Answers (Fabric.Answers): analytics events, plain, records nothing.
using System.Collections.Generic;

namespace Fabric.Answers
{
    /// <summary>
    /// Every method here is empty; Fabric Answers itself records the event.
    /// </summary>
    public static class Answers
    {
        public static void LogCustom(string eventName, Dictionary<string, object> customAttributes = null) { }
        public static void LogLogin(string method = null, bool? success = null, Dictionary<string, object> customAttributes = null) { }
        public static void LogSignUp(string method = null, bool? success = null, Dictionary<string, object> customAttributes = null) { }
        public static void LogPurchase(decimal? price = null, string currency = null, bool? success = null, string itemName = null,
            string itemType = null, string itemId = null, Dictionary<string, object> customAttributes = null) { }
    }
}
