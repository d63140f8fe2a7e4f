using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Per-platform bridge for a native express view that works like a banner. One
    /// CreateNativeExpressAdView overload places it by named anchor, the other by x,y of its
    /// top-left corner. Because LoadAd returns void, load success or failure arrives only through
    /// the events.
    /// </summary>
    public interface INativeExpressAdClient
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

        // Creates a NativeExpressAdView with the specified AdSize at the specified
        // position.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a NativeExpressAdView with the specified AdSize with its top-left
        // corner placed at the specified (x,y) coordinates.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the NativeExpressAdView on the screen.
        void ShowNativeExpressAdView();

        // Hides the NativeExpressAdView from the screen.
        void HideNativeExpressAdView();

        // Removes the NativeExpressAdView from the view hierarchy, freeing its resources.
        void DestroyNativeExpressAdView();
    }
}
