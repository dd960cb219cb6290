// Stand-in for the Chartboost ad service SDK: caching and showing ads fire the SDK's events a little later, as the service would.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() { return name; }
        public static readonly CBLocation Default = new CBLocation("Default");
        public static readonly CBLocation GameOver = new CBLocation("Game Over");
    }

    public class Chartboost : MonoBehaviour
    {
        // Host settings and records.
        public static bool InterstitialAvailable = true, RewardedVideoAvailable = true;
        public static bool AutoClose = true;
        public static float CacheDelay = 0.5f;
        public static int Reward = 1;
        public static readonly List<string> Shown = new List<string>();
        public static string Showing;

        /// <summary>
        /// Nothing in this stub raises the click events, which the real SDK raises when the player
        /// taps an ad.
        /// </summary>
        public static event Action<CBLocation> didDismissInterstitial, didCloseInterstitial, didClickInterstitial, didCacheInterstitial, didDisplayInterstitial;
        public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial, didFailToLoadRewardedVideo;
        public static event Action<CBLocation> didDismissRewardedVideo, didCloseRewardedVideo, didClickRewardedVideo, didCacheRewardedVideo, didDisplayRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;

        static bool autoCache = true;
        static readonly HashSet<string> cachedInterstitials = new HashSet<string>(), cachedVideos = new HashSet<string>();
        static readonly List<KeyValuePair<float, Action>> pending = new List<KeyValuePair<float, Action>>();
        static Chartboost runner;
        static CBLocation showingLocation;

        static void Later(float delay, Action a)
        {
            if (runner == null) { var go = new GameObject("Chartboost"); DontDestroyOnLoad(go); runner = go.AddComponent<Chartboost>(); }
            pending.Add(new KeyValuePair<float, Action>(Time.unscaledTime + delay, a));
        }
        void Update()
        {
            foreach (var p in pending.ToArray())
                if (p.Key <= Time.unscaledTime) { pending.Remove(p); p.Value(); }
        }

        public static void setAutoCacheAds(bool autoCacheAds) { autoCache = autoCacheAds; }
        public static bool hasRewardedVideo(CBLocation location) { return cachedVideos.Contains(location.ToString()); }

        public static void cacheInterstitial(CBLocation location)
        {
            Later(CacheDelay, () =>
            {
                if (InterstitialAvailable) { cachedInterstitials.Add(location.ToString()); if (didCacheInterstitial != null) didCacheInterstitial(location); }
                else if (didFailToLoadInterstitial != null) didFailToLoadInterstitial(location, CBImpressionError.NoAdFound);
            });
        }
        public static void cacheRewardedVideo(CBLocation location)
        {
            Later(CacheDelay, () =>
            {
                if (RewardedVideoAvailable) { cachedVideos.Add(location.ToString()); if (didCacheRewardedVideo != null) didCacheRewardedVideo(location); }
                else if (didFailToLoadRewardedVideo != null) didFailToLoadRewardedVideo(location, CBImpressionError.NoAdFound);
            });
        }

        public static void showInterstitial(CBLocation location)
        {
            bool ok = cachedInterstitials.Remove(location.ToString()) || InterstitialAvailable;
            Later(0, () =>
            {
                if (!ok) { if (didFailToLoadInterstitial != null) didFailToLoadInterstitial(location, CBImpressionError.NoAdFound); return; }
                Shown.Add("interstitial:" + location); Showing = "interstitial"; showingLocation = location;
                if (didDisplayInterstitial != null) didDisplayInterstitial(location);
                // With AutoClose set, the ad closes on a later update with no player input; the
                // real SDK keeps it on screen until the player closes it.
                if (AutoClose) Later(0, () => Finish(false, location, false));
            });
        }
        public static void showRewardedVideo(CBLocation location)
        {
            bool ok = cachedVideos.Remove(location.ToString()) || RewardedVideoAvailable;
            Later(0, () =>
            {
                if (!ok) { if (didFailToLoadRewardedVideo != null) didFailToLoadRewardedVideo(location, CBImpressionError.NoAdFound); return; }
                Shown.Add("rewarded:" + location); Showing = "rewarded"; showingLocation = location;
                if (didDisplayRewardedVideo != null) didDisplayRewardedVideo(location);
                if (AutoClose) Later(0, () => Finish(true, location, true));
            });
        }

        static void Finish(bool video, CBLocation l, bool completed)
        {
            if (Showing == (video ? "rewarded" : "interstitial")) Showing = null;
            if (video)
            {
                // The reward is the host-set Reward field, not the amount configured for the
                // location in the Chartboost dashboard, as in the real SDK.
                if (completed && didCompleteRewardedVideo != null) didCompleteRewardedVideo(l, Reward);
                if (didCloseRewardedVideo != null) didCloseRewardedVideo(l);
                if (didDismissRewardedVideo != null) didDismissRewardedVideo(l);
                if (autoCache) cacheRewardedVideo(l);
            }
            else
            {
                if (didCloseInterstitial != null) didCloseInterstitial(l);
                if (didDismissInterstitial != null) didDismissInterstitial(l);
                if (autoCache) cacheInterstitial(l);
            }
        }
        // Host helpers (with AutoClose off): the player closes the interstitial, watches the rewarded video to the end, or closes it early.
        public static void Dismiss() { if (Showing == "interstitial") Finish(false, showingLocation, false); }
        public static void Complete() { if (Showing == "rewarded") Finish(true, showingLocation, true); }
        public static void Close() { if (Showing != null) Finish(Showing == "rewarded", showingLocation, false); }
        // Host helper: a new app session (a scene built again in the same process) drops the earlier
        // scene's listeners, cached ads, pending events and records; the host settings stay.
        public static void Reset()
        {
            didDismissInterstitial = didCloseInterstitial = didClickInterstitial = didCacheInterstitial = didDisplayInterstitial = null;
            didDismissRewardedVideo = didCloseRewardedVideo = didClickRewardedVideo = didCacheRewardedVideo = didDisplayRewardedVideo = null;
            didFailToLoadInterstitial = didFailToLoadRewardedVideo = null;
            didCompleteRewardedVideo = null;
            cachedInterstitials.Clear(); cachedVideos.Clear(); pending.Clear(); Shown.Clear();
            Showing = null; showingLocation = null; autoCache = true;
        }
    }
}
