/*
 * Ends a round in scene 8 by touching Diken or Finish. The tests then check how
 * timethings.pauseCounter moves and whether AdManager.interstitial is replaced by a different,
 * loaded ad.
 */
using GoogleMobileAds.Api;
using Xunit;

public class AdTests : Play
{
    [Fact]
    public void EveryFourthEndedRoundShowsTheAdWhichLoadsAgain()
    {
        InterstitialAd first = AdManager.interstitial;
        timethings.pauseCounter = 3;
        Open(8);
        Do("touch Diken", "wait 0.5");
        Assert.Equal(1, timethings.pauseCounter);
        Assert.NotSame(first, AdManager.interstitial);
        Assert.True(AdManager.interstitial.IsLoaded());
    }

    [Fact]
    public void OtherRoundsShowNoAdAndAnUnloadedAdIsTriedAgainAtEight()
    {
        InterstitialAd first = AdManager.interstitial;
        timethings.pauseCounter = 1;
        Open(8);
        Do("touch Finish", "wait 0.5");
        Assert.Equal(2, timethings.pauseCounter);
        Assert.Same(first, AdManager.interstitial);
        AdManager.interstitial = new InterstitialAd("unloaded");
        timethings.pauseCounter = 3;
        Open(8);
        Do("touch Diken");
        // With the ad unloaded, the same starting count of 3 gives 4 instead of 1, so the counter
        // is not reset and the ad is not replaced.
        Assert.Equal(4, timethings.pauseCounter);
    }
}
