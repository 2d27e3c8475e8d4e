/*
 * Wraps Tapdaq ads behind a lazily created singleton. Start subscribes to Tapdaq callbacks and
 * initialises the SDK. Once the config loads, ads are preloaded per placement, and the show
 * methods only play an ad that is already reported ready. A validated rewarded video is announced
 * through onViewRewardedVideoComplete with the reward's tag.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;


public class AdvertisingController : MonoBehaviour
{
	/// <summary>
	/// Placement names double as Tapdaq tags, so the string used to load an ad must match the one
	/// used to show it.
	/// </summary>
	public class Placement{
		public const string HOME_SCENE = "home_scene";
		public const string WORLDMAP_SCENE = "worldmap_scene";
		public const string SHOP_DIALOG = "shop_dialog";
		public const string END_BATTLE = "end_battle";
	}
	public class OnViewRewardedVideoComplete: UnityEvent<string>{}

	public readonly OnViewRewardedVideoComplete onViewRewardedVideoComplete = new OnViewRewardedVideoComplete();
    private static AdvertisingController _instance;
    public static AdvertisingController instance
    {
        get
        {
            // Unity's == also treats a destroyed component as null, so a fresh GameObject and
            // controller are created on first access or after the old one is gone.
            if(_instance == null){
                GameObject gameObj = new GameObject();
                _instance = gameObj.AddComponent<AdvertisingController>();
            }
			return _instance;
        }
    }

    void OnEnable()
    {
        
    }

	void Start(){
        Tapdaq.TDCallbacks.TapdaqConfigLoaded += OnTapdaqConfigLoaded;
     	Tapdaq.TDCallbacks.TapdaqConfigFailedToLoad += OnTapdaqConfigFailToLoad;
     	Tapdaq.TDCallbacks.RewardVideoValidated += OnRewardVideoValidated;
     	Tapdaq.TDCallbacks.AdAvailable += OnAdAvailable;
     	Tapdaq.AdManager.Init();
	}

	void OnApplicationPause(bool pauseStatus)
    {
        Tapdaq.AdManager.OnApplicationPause(pauseStatus);
    }

	public void init(){
		
	}

	#region Callbacks

	void OnTapdaqConfigLoaded ()
	{
		Debug.LogFormat("OnTapdaqConfigLoaded - Tapdaq Ready to use");
       	// Rewarded videos are preloaded for the three reward placements. END_BATTLE gets both an
       	// interstitial and a plain video, so showEndBattlePlacement has a fallback.
       	Tapdaq.AdManager.LoadRewardedVideo(Placement.HOME_SCENE);
       	Tapdaq.AdManager.LoadRewardedVideo(Placement.WORLDMAP_SCENE);
       	Tapdaq.AdManager.LoadRewardedVideo(Placement.SHOP_DIALOG);

       	Tapdaq.AdManager.LoadInterstitial(Placement.END_BATTLE);
       	Tapdaq.AdManager.LoadVideo(Placement.END_BATTLE);
	}

	void OnAdAvailable (Tapdaq.TDAdEvent e)
	{
		Debug.LogFormat("OnAdAvailable - adType: {0} - error: {1} - message: {2} - tag: {3}", e.adType, e.error, e.message, e.tag);
	}

	public bool showHomeScenePlacement() {
		return showRewardAd(Placement.HOME_SCENE);
	}

	public bool showWorldMapPlacement() {
		return showRewardAd(Placement.WORLDMAP_SCENE);
	}

	public bool showShopPlacement() {
		return showRewardAd(Placement.SHOP_DIALOG);
	}
	bool showRewardAd(string placement) {
		if (Tapdaq.AdManager.IsRewardedVideoReady(placement)) 
       	{
     		Tapdaq.AdManager.ShowRewardVideo(placement);
       		return true;
       	}
		// When no video is ready, a loading notice is shown and false tells the caller that
		// nothing played.
		new VideoAdsIsLoadingAdapter().show();
		return false;
	}

	public bool showEndBattlePlacement() {
		// Prefers the interstitial, falls back to the video, and returns false with no notice if
		// neither is ready.
		if (Tapdaq.AdManager.IsInterstitialReady(Placement.END_BATTLE)) 
		{
			Tapdaq.AdManager.ShowInterstitial(Placement.END_BATTLE);
			return true;
		}
		if(Tapdaq.AdManager.IsVideoReady(Placement.END_BATTLE))
		{
			Tapdaq.AdManager.ShowVideo(Placement.END_BATTLE);
			return true;
		}
		return false;
	}
	#endregion
	void OnTapdaqConfigFailToLoad(Tapdaq.TDAdError error) {
		Debug.LogFormat("OnTapdaqConfigFailToLoad");
	}

	void OnRewardVideoValidated (Tapdaq.TDVideoReward videoReward)
	{
	
		Debug.Log ("I got " + videoReward.RewardAmount + " of " + videoReward.RewardName +
			"   tag=" + videoReward.Tag + " IsRewardValid " + videoReward.RewardValid +
			" CustomJson: " + videoReward.RewardJson);
		
		// Only a valid reward notifies listeners.
		if (videoReward.RewardValid) 
		{
			onViewRewardedVideoComplete.Invoke(videoReward.Tag);	
		} else 
		{

		}
	}
}
