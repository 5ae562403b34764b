// Stand-in for the Google Mobile Ads Unity plugin: there is no ad network; a load succeeds at once when an ad unit id is set.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public sealed class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public sealed class AdRequest
    {
        public sealed class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public sealed class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        /// <summary>
        /// Only prints a line and drops the size given to the constructor. It raises no load
        /// events, unlike the plugin's BannerView, which loads over the network and raises events.
        /// </summary>
        public void LoadAd(AdRequest request) =>
            Console.WriteLine(string.IsNullOrEmpty(adUnitId) ? "Banner failed to load: no ad unit id" : "Banner shown at the " + position);

        public void Hide() => Console.WriteLine("Banner at the " + position + " hidden");

        public void Destroy() => Console.WriteLine("Banner at the " + position + " destroyed");
    }

    public sealed class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
#pragma warning disable CS0067
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        /// <summary>
        /// Raises OnAdLoaded or OnAdFailedToLoad before returning, unlike the plugin, which loads
        /// over the network and raises them later.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            loaded = !string.IsNullOrEmpty(adUnitId);
            if (loaded)
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            else
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
        }

        public bool IsLoaded() => loaded;

        /// <summary>
        /// Raises opening and closed at once without displaying anything; the plugin raises closed
        /// only when the user dismisses the ad.
        /// </summary>
        public void Show()
        {
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public sealed class RewardBasedVideoAd
    {
        bool loaded;

        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdRewarded, OnAdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
#pragma warning disable CS0067
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = !string.IsNullOrEmpty(adUnitId);
            if (loaded)
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            else
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
        }

        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
