/*
 * Constructing an instance sends one GameAnalytics resource event recording 1000 gold gained,
 * tagged "woldmap" and "NPC".
 */
using GameAnalyticsSDK;
using UnityEngine;
namespace AssemblyCSharp
{
    public class GoldAnalytics
    {
        public GoldAnalytics()
        {
           GameAnalytics.NewResourceEvent(GAResourceFlowType.Source ,"gold",1000,"woldmap","NPC");
        }
    }
}
