/*
 * The first screen still starts with scene 0 after 0.06 seconds and with scene 1 after 0.1 more,
 * and by then the ad is loaded.
 */
using Xunit;

public class BootTests : Play
{
    [Fact]
    public void PreloaderOpensTheMainMenuAfterATenthOfASecondWithTheAdLoaded()
    {
        Assert.StartsWith("scene 0", Do("wait 0.06"));
        Assert.StartsWith("scene 1", Do("wait 0.1"));
        Assert.True(AdManager.interstitial.IsLoaded());
    }
}
