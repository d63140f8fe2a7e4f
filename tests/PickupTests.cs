/*
 * Touches named objects in levels (Coin, Ramp, Finish, Diken, Bridge and Transporter) and checks
 * the prefs, text, time scale and object state each one changes.
 */
using UnityEngine;
using Xunit;

public class PickupTests : Play
{
    [Fact]
    public void ACoinAdds250ToTheGoldShownAndToBothStats()
    {
        Open(8);
        Assert.Contains("coinText \"250\"", Do("touch Coin"));
        Assert.Equal(250, Pref("CollectedMoney"));
        Assert.Equal(250, Pref("EarnedMoney"));
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Coin");
    }

    [Fact]
    public void RampsStackRefreshTheBoostAndExpire()
    {
        Open(8);
        Do("touch Ramp", "touch Ramp");
        Assert.Equal(2, Pref("Rampspeed"));
        // Rampspeed is still 3 at 2.5 seconds, one second after the third touch, and 0 by 3.6
        // seconds. So the third touch keeps the first two counted, and all of them drop together
        // within 2.1 seconds of it.
        Do("wait 1.5", "touch Ramp", "wait 1");
        Assert.Equal(3, Pref("Rampspeed"));
        Do("wait 1.1");
        Assert.Equal(0, Pref("Rampspeed"));
    }

    [Fact]
    public void ARampMakesTheBallFaster()
    {
        Open(8);
        Do("drag 350 225", "wait 1");
        float plain = Find("ball").transform.position.x;
        Open(8);
        Do("touch Ramp", "drag 350 225", "wait 1");
        Assert.True(Find("ball").transform.position.x > plain * 1.5f);
    }

    [Fact]
    public void TheFirstFinishPays1200AndMarksTheLevelLaterOnesPay500()
    {
        Open(9);
        Assert.Contains("winPanel\n", Do("touch Finish", "wait 0.1"));
        // Scene 9 is Level2, so finishing it saves the Level2 pref.
        Assert.Equal(1, Pref("Level2"));
        Assert.Equal(1200, Pref("Money"));
        Open(9);
        Do("touch Finish");
        Assert.Equal(1700, Pref("Money"));
        Assert.Equal(1700, Pref("EarnedMoney"));
    }

    [Fact]
    public void ASpikeKillsTheBall()
    {
        Open(8);
        Assert.Contains("diedPanel\n", Do("touch Diken"));
        Assert.True(Script<timethings>().died);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TheBridgeStarLowersLevelFivesBridge()
    {
        Open(12);
        Do("wait 1");
        // 330 degrees about x is a tilt of -30 degrees. After the touch the angle must read
        // between 0 and 1.
        Assert.Equal(330, Find("bridge").transform.eulerAngles.x, 2);
        Do("touch Bridge", "wait 1.5");
        Assert.InRange(Find("bridge").transform.eulerAngles.x, 0, 1);
        Assert.True(Find("bridge").transform.rotation.x >= 0);
    }

    [Fact]
    public void TheTransporterCarriesTheBallUpAndAcross()
    {
        Open(14);
        Do("touch Transporter");
        // The barrier is shown while the transporter carries the ball and is hidden again once the
        // ride ends.
        Assert.True(Find("barrier").activeSelf);
        Do("wait 55");
        Assert.Equal(new Vector3(20, 17.9f, 50), Find("ball").transform.position);
        Assert.False(Find("barrier").activeSelf);
        Assert.Equal(0, Pref("tpON"));
    }
}
