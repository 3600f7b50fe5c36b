// Stand-in for the mobile ad service the game was built against. It serves no ad: nothing is
// loaded, IsLoaded() is false, and no call does more than return.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom, TopRight }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public AdSize(int width, int height) { }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) { }
        public void Show() { }
        public void Hide() { }
        public void Destroy() { }
    }

    public class InterstitialAd
    {
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { }
        public bool IsLoaded() { return false; }
        public void Show() { }
    }

    public class RewardBasedVideoAd { }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
