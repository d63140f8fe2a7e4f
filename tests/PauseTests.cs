/*
 * Checks pausing in scene 7 through the Pause panel and the PauseDeathWin controller, which shows
 * one of pausePanel, diedPanel or winPanel and holds Time.timeScale at 0. AddPauseDeathWin builds
 * a fresh controller with a Timer and hidden panels. TimeStaysStopped checks that another frame
 * does not restart time.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Play
{
    [Fact]
    public void ThePausePanelStopsTimeUntilUnpaused()
    {
        Open(7);
        Assert.Contains("PauseButton\n", Do("add Pause"));
        string screen = Do("OnPause");
        Assert.Contains("PausePanel\n", screen);
        Assert.DoesNotContain("PauseButton", screen);
        Assert.Equal(0, Time.timeScale);
        Vector3 turned = Find("GameCamera").transform.eulerAngles;
        Do("wait 1");
        Assert.Equal(turned, Find("GameCamera").transform.eulerAngles);
        Assert.DoesNotContain("PausePanel", Do("UnPause"));
        Assert.Equal(1, Time.timeScale);
    }

    // In scene 7, which touches none of the panels; they start hidden, as in a level.
    static PauseDeathWin AddPauseDeathWin()
    {
        Open(7);
        Do("add Timer timeobject", "add PauseDeathWin");
        foreach (string panel in new[] { "pausePanel", "diedPanel", "winPanel" })
        {
            Find(panel).SetActive(false);
        }
        return Script<PauseDeathWin>();
    }

    // Checks that time stands still now and after one more frame.
    static void TimeStaysStopped()
    {
        Assert.Equal(0, Time.timeScale);
        Engine.Frame();
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseDeathWinShowsThePanelOfTheOneFlagSet()
    {
        AddPauseDeathWin();
        string screen = Do("PauseDeathWin.Pause");
        Assert.Contains("pausePanel\n", screen);
        Assert.DoesNotContain("pauseButton", screen);
        TimeStaysStopped();
        // A second Pause call toggles back and restores timeScale 1.
        Do("PauseDeathWin.Pause");
        Assert.Equal(1, Time.timeScale);
        // Dropping the ball to y -8 counts as dying within 0.02 seconds.
        Find("ball").transform.position = new Vector3(0, -8, 0);
        Assert.Contains("diedPanel\n", Do("wait 0.02"));
        Assert.DoesNotContain("winPanel", Host.Show());
        TimeStaysStopped();
        // A fresh controller with won set shows winPanel and not diedPanel.
        AddPauseDeathWin().won = true;
        Assert.Contains("winPanel\n", Do("wait 0.02"));
        Assert.DoesNotContain("diedPanel", Host.Show());
        TimeStaysStopped();
        PauseDeathWin controller = AddPauseDeathWin();
        // A Timer set to 0.01 runs out during the 0.02-second wait. Running out of time sets died
        // and shows diedPanel.
        Script<Timer>().time = 0.01f;
        Assert.Contains("diedPanel\n", Do("wait 0.02"));
        Assert.True(controller.died);
    }
}
