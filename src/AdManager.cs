using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps one interstitial loaded for timethings to show, and loads a fresh one after each is closed.
/// </summary>
public class AdManager : MonoBehaviour
{
    public static InterstitialAd interstitial;

    // The ads SDK's sample test unit for interstitials.
    string adUnitId = "ca-app-pub-3940256099942544/1033173712";

    void Start()
    {
        RequestInterstitial();
    }

    void RequestInterstitial()
    {
        interstitial = new InterstitialAd(adUnitId);
        interstitial.OnAdClosed += HandleOnAdClosed;
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    void HandleOnAdClosed(object sender, EventArgs args)
    {
        RequestInterstitial();
    }
}
