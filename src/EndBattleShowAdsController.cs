/*
 * Provides one lazily created shared controller through the static instance property. The private
 * constructor stops other code from making more instances.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class EndBattleShowAdsController
{
    private static EndBattleShowAdsController _instance;
    private EndBattleShowAdsController()
    {
    }

    public static EndBattleShowAdsController instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new EndBattleShowAdsController();
            }
            return _instance;
        }
    }

    public void showEndBattleVideoAds(string remoteKey)
    {
    
    }

   
    
}
