using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Per-platform banner bridge. The two CreateBannerView overloads differ only in placement: one
    /// uses a named anchor, the other uses x,y for the top-left corner. Because LoadAd returns
    /// void, outcomes arrive through the events.
    /// </summary>
    public interface IBannerClient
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

        // Creates a BannerView with the specified AdSize at the specified position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a BannerView with the specified AdSize with its top-left corner
        // placed at the specified (x,y) coordinates.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the BannerView on the screen.
        void ShowBannerView();

        // Hides the BannerView from the screen.
        void HideBannerView();

        // Removes the BannerView from the view hierarchy, freeing up its resources.
        void DestroyBannerView();
    }
}
