// Stand-in for the Tapdaq ads SDK (namespace Tapdaq): an ad service whose ads load at once and count as watched when shown.
using System;
using System.Collections.Generic;

namespace Tapdaq
{
    public class TDAdError
    {
        public int code;
        public string message;

        public TDAdError(int code, string message) { this.code = code; this.message = message; }
    }

    public class TDAdEvent
    {
        public string adType;
        public string message;
        public string tag;
        public TDAdError error;

        public TDAdEvent(string adType, string message, string tag) { this.adType = adType; this.message = message; this.tag = tag; }
    }

    public class TDVideoReward
    {
        public bool RewardValid;
        public string Tag;
        public int RewardAmount;
        public string RewardName;
        public string RewardJson;
    }

    public static class TDCallbacks
    {
        public static event Action TapdaqConfigLoaded;
        public static event Action<TDAdError> TapdaqConfigFailedToLoad;
        public static event Action<TDVideoReward> RewardVideoValidated;
        public static event Action<TDAdEvent> AdAvailable;

        internal static void OnConfigLoaded() => TapdaqConfigLoaded?.Invoke();
        internal static void OnAdAvailable(TDAdEvent e) => AdAvailable?.Invoke(e);
        internal static void OnRewardValidated(TDVideoReward r) => RewardVideoValidated?.Invoke(r);
    }

    public static class AdManager
    {
        static readonly HashSet<string> ready = new HashSet<string>();

        /// <summary>
        /// In this stub, the config loads at once without a network call, so
        /// TapdaqConfigFailedToLoad is never raised, while the real SDK fetches its config and can
        /// fail.
        /// </summary>
        public static void Init() => TDCallbacks.OnConfigLoaded();
        public static void OnApplicationPause(bool isPaused) { }

        static void Load(string adType, string tag)
        {
            // In this stub, an ad is ready as soon as it is asked for, while the real SDK loads it
            // over the network and can report a load failure.
            ready.Add(adType + "/" + tag);
            TDCallbacks.OnAdAvailable(new TDAdEvent(adType, "Loaded", tag));
        }

        static bool Show(string adType, string tag) => ready.Remove(adType + "/" + tag);

        public static void LoadRewardedVideo(string tag) => Load("REWARD_AD", tag);
        public static bool IsRewardedVideoReady(string tag) => ready.Contains("REWARD_AD/" + tag);
        public static void ShowRewardVideo(string tag)
        {
            if (Show("REWARD_AD", tag))
                TDCallbacks.OnRewardValidated(new TDVideoReward { RewardValid = true, Tag = tag, RewardAmount = 1, RewardName = "reward", RewardJson = "{}" });
        }

        public static void LoadInterstitial(string tag) => Load("INTERSTITIAL", tag);
        public static bool IsInterstitialReady(string tag) => ready.Contains("INTERSTITIAL/" + tag);
        public static void ShowInterstitial(string tag) => Show("INTERSTITIAL", tag);

        public static void LoadVideo(string tag) => Load("VIDEO", tag);
        public static bool IsVideoReady(string tag) => ready.Contains("VIDEO/" + tag);
        public static void ShowVideo(string tag) => Show("VIDEO", tag);
    }
}
