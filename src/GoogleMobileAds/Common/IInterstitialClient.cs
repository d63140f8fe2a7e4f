using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Per-platform full-screen ad bridge. IsLoaded is the only synchronous readiness check. Load
    /// results otherwise arrive only through OnAdLoaded and OnAdFailedToLoad, since LoadAd returns
    /// void.
    /// </summary>
    public interface IInterstitialClient
    {
        // Occurs when an ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when an ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the user will be redirected to an application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates an InterstitialAd with the specified ad-unit ID.
        void CreateInterstitialAd(string adUnitId);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Returns true or false to indicate whether the ad has loaded.
        bool IsLoaded();

        // Shows the InterstitialAd on the screen.
        void ShowInterstitial();

        // Removes the InterstitialAd from the view hierarchy, freeing its resources.
        void DestroyInterstitial();
    }
}
