/*
 * Lazily created singleton that drives the rewarded-video flow: it sets up the Tapdaq ad manager,
 * asks the server when the user last watched an ad, and works out locally when the next view is
 * allowed. Server replies come back through perform, are copied into shared timestamp properties,
 * converted to client time by cal, and then announced to registered callbacks such as the shop
 * item UI. After a validated reward the timestamps are zeroed, listeners are notified of the
 * loading state, and the reward message is sent; its reply restarts the countdown and plays the
 * diamond animation. Per-level settings come from the "ads" master data.
 */
using UnityEngine;
using Tapdaq;
using Sfs2X.Entities.Data;

public class AdmobRewardAdsController : CallbackableObject, ICallbackPerform
{
    static AdmobRewardAdsController _instance = null;

    /// <summary>
    /// Creation and init happen together on first access, so the ad callbacks are subscribed
    /// exactly once for the one instance.
    /// </summary>
    public static AdmobRewardAdsController instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AdmobRewardAdsController();
                _instance.init();
            }
            return _instance;
        }
    }

    public enum AdsRewardState
    {
        DataLoading, Waiting, CanShow
    }

    public long serverCurrentTime { get; private set; }
    public long userViewAdsTime { get; private set; }
    public long clientNextViewAdsTime { get; private set; }
    public long clientCurrentTime { get; private set; }
    /// <summary>
    /// A serverCurrentTime of zero means no reply has arrived yet (or the values were just reset).
    /// CanShow needs a positive next time that the local clock has reached; a next time of zero or
    /// less falls through to Waiting.
    /// </summary>
    public AdsRewardState adsRewardState
    {
        get
        {
            if (serverCurrentTime == 0)
            {
                return AdsRewardState.DataLoading;
            }
            else if (GameUtils.getCurrentTimeJava() >= clientNextViewAdsTime && clientNextViewAdsTime > 0)
            {
                return AdsRewardState.CanShow;
            }
            else
            {
                return AdsRewardState.Waiting;
            }
        }
    }

    void init()
    {
        // Handlers are attached before AdManager.Init so that config and reward events raised by
        // the initialisation are not missed.
        TDCallbacks.TapdaqConfigLoaded += OnTapdaqConfigLoaded;
        TDCallbacks.TapdaqConfigFailedToLoad += OnTapdaqConfigFailToLoad;
        TDCallbacks.RewardVideoValidated += OnRewardVideoValidated;

        AdManager.Init();
    }
    void OnTapdaqConfigLoaded()
    {
        Debug.LogFormat("OnTapdaqConfigLoaded");
        // The rewarded video is only preloaded once the ad config has loaded; canShowAds depends
        // on this load having finished.
        AdManager.LoadRewardedVideo(VIDEO_TAG);
    }

    void OnTapdaqConfigFailToLoad(TDAdError error)
    {
        Debug.LogFormat("OnTapdaqConfigFailToLoad");
    }

    public const string VIDEO_TAG = "shop_reward_ads";

    /// <summary>
    /// Kept so perform can tell the reply to the latest time request apart from replies to earlier
    /// requests, which are ignored.
    /// </summary>
    AdmobMessages.GetUserViewAdsTimeMessage getUserViewAdsTimeMessage = null;

    public void requestUserViewAdsTime()
    {
        // Levels whose interval is zero or less have no ad reward, so no request is sent.
        if (haveThisFunction)
        {
            getUserViewAdsTimeMessage = new AdmobMessages.GetUserViewAdsTimeMessage();
            getUserViewAdsTimeMessage.addCallback(this);
            getUserViewAdsTimeMessage.exe();
        }
    }

    bool canShowAds()
    {
        return AdManager.IsRewardedVideoReady(VIDEO_TAG);
    }

    public void showAds()
    {
        if (canShowAds())
        {
            new ViewAdvertisingTracking().trackViewAds();
            AdManager.ShowRewardVideo(VIDEO_TAG);
        }
        else
        {
            new CheckConnectionNotify().show();
        }
    }

    public void RequestRewardedVideo()
    {
    }

    private void OnRewardVideoValidated(TDVideoReward videoReward)
    {
        Debug.Log("I got " + videoReward.RewardAmount + " of " + videoReward.RewardName + "   tag=" + videoReward.Tag + " IsRewardValid " + videoReward.RewardValid + " CustomJson: " + videoReward.RewardJson);

        // Only a valid reward for this class's video tag is passed on to the server; other tags
        // and invalid rewards are just logged.
        if (videoReward.RewardValid && videoReward.Tag == VIDEO_TAG)
        {
            new ViewAdvertisingTracking().trackRewardFromAds();
            new ViewAdvertisingTracking().trackingViewAdsPerDay();
            sendRewardToServer();
        }
        else
        {

        }
    }

    public GameObject diamondFlyFromObject = null;

    public static ISFSObject adsJson
    {
        get
        {
            return MasterData.getMasterData(MasterDataFiles.ads);
        }
    }

    public ISFSObject adsObject
    {
        get
        {
            int playerLevel = SmartFoxConnection.playerLevel;

            // The ads config is keyed by player level as a string, e.g. level 7 reads the entry
            // "7".
            ISFSObject pos = adsJson.GetSFSObject(playerLevel.ToString());
            return pos;
        }
    }

    public ISFSObject reward
    {
        get
        {
            return adsObject.GetSFSObject("reward");
        }
    }
    public int interval_hour
    {
        get
        {
            return adsObject.GetInt("interval");
        }
    }
    public bool haveThisFunction
    {
        get
        {
            // An interval of zero or less in the level config switches the feature off for that
            // level.
            return interval_hour > 0;
        }
    }
    public int countAdsItem
    {
        get
        {
            if (haveThisFunction)
            {
                return 1;
            }

            return 0;
        }
    }

    /// <summary>
    /// Clearing the timestamps makes adsRewardState report DataLoading, and notifying first lets
    /// the UI show loading while the reward request is pending.
    /// </summary>
    public void sendRewardToServer()
    {
        clientCurrentTime = 0;
        serverCurrentTime = 0;
        userViewAdsTime = 0;
        clientNextViewAdsTime = 0;
        notifyCallbacks();

        new AdmobMessages.ReceiveViewAdsRewardMessage().addCallback(this).exe();
    }

    public void perform(object o)
    {
        // Reward messages are matched by type because a new one is created for each send; the time
        // request is matched by reference to the stored instance.
        if (o is AdmobMessages.ReceiveViewAdsRewardMessage)
        {
            OnReceiveViewAdsRewardMessage((AdmobMessages.ReceiveViewAdsRewardMessage)o);
        }
        else if (o == getUserViewAdsTimeMessage)
        {
            OnGetUserViewAdsTimeMessageCompleted((AdmobMessages.GetUserViewAdsTimeMessage)o);
        }
    }
    /// <summary>
    /// Converts the server's next allowed view time into client clock time using the gap between
    /// the two clocks. Example: last view 1,000,000 ms, interval 2 h (7,200,000 ms) gives
    /// 8,200,000; server now 5,000,000 gives delta 3,200,000; client now 4,900,000 gives a client
    /// next time of 8,100,000.
    /// </summary>
    void cal()
    {
        // The 60L literal makes the multiplication run in long, so large hour values do not
        // overflow int.
        long serverNextTime = userViewAdsTime + (interval_hour * 60L * 60 * 1000);
        long delta = serverNextTime - serverCurrentTime;

        clientNextViewAdsTime = clientCurrentTime + delta;
    }
    void OnGetUserViewAdsTimeMessageCompleted(AdmobMessages.GetUserViewAdsTimeMessage o)
    {
        clientCurrentTime = o.clientCurrentTime;
        serverCurrentTime = o.serverCurrentTime;
        userViewAdsTime = o.userViewAdsTime;
        // cal must run after all three timestamps are copied, and before notifyCallbacks so
        // listeners read the new next time.
        cal();
        notifyCallbacks();
    }
    void OnReceiveViewAdsRewardMessage(AdmobMessages.ReceiveViewAdsRewardMessage o)
    {
        clientCurrentTime = o.clientCurrentTime;
        serverCurrentTime = o.serverCurrentTime;
        userViewAdsTime = o.userViewAdsTime;
        cal();
        flyDiamondAnims();
        notifyCallbacks();
    }
    void flyDiamondAnims()
    {
        if (diamondFlyFromObject != null)
        {
            // Random.Range with ints excludes the upper bound, so 10 to 19 diamonds are spawned.
            int count = Random.Range(10, 20);

            for (int i = 0; i < count; i++)
            {
                FlyableDiamond flyableDiamond = FlyableDiamond.newInstance();
                flyableDiamond.lastSiblingTransform = DiamondController.getIns().diamondPanel;
                flyableDiamond.setData(OverlayCanvasController.getIns().transform, diamondFlyFromObject.transform.position, diamondFlyFromObject.transform, DiamondController.getIns().icon, true, 6.3f);
                flyableDiamond.fly();

            }
        }
    }
    public override void exe()
    {
    }
}
