// Stand-in for the ad SDK's Unity plug-in (namespace admob). It serves no ads: each call prints
// what it was asked. The event handlers are plain delegate fields, so that a test can deliver an
// event as the ad network would.
using System;

namespace admob
{
    public delegate void AdmobEventHandler(string eventName, string msg);

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public static class AdPosition
    {
        public const int TOP_CENTER = 2;
    }

    public static class AdmobEvent
    {
        public const string onAdLoaded = "onAdLoaded";
        public const string onRewarded = "onRewarded";
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();

        public AdmobEventHandler bannerEventHandler;
        public AdmobEventHandler interstitialEventHandler;
        public AdmobEventHandler rewardedVideoEventHandler;

        /// <summary>No video ever loads here; only a test sets this.</summary>
        public bool rewardedVideoReady;

        public static Admob Instance() => instance;

        public void initAdmob(string bannerId, string interstitialId) => Console.WriteLine("ads: init");

        public void showBannerRelative(AdSize size, int position, int marginY) => Console.WriteLine("ads: banner shown");

        public void showInterstitial() => Console.WriteLine("ads: interstitial shown");

        public void loadRewardedVideo(string id) => Console.WriteLine("ads: rewarded video requested");

        public bool isRewardedVideoReady() => rewardedVideoReady;

        public void showRewardedVideo() => Console.WriteLine("ads: rewarded video shown");
    }
}
