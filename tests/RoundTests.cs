/*
 * Checks the round in scene 8: the Timer counts down and drives the timeobject fill and text,
 * SwitchPause toggles the pause panel and stops the countdown, running out of time or falling
 * kills the ball and adds one to "Died", the end-of-round buttons load other scenes, touching
 * Finish in scene 10 records the win, and GameScript flags game over after two seconds.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Play
{
    [Fact]
    public void TheRoundCountsDownPausesAndShowsTheHud()
    {
        // Language 2 selects the labels checked below, and CamSettings 1 keeps the Cam object off
        // the screen.
        PlayerPrefs.SetInt("Language", 2);
        PlayerPrefs.SetInt("CamSettings", 1);
        Open(8);
        string screen = Do("wait 1");
        Timer timer = Script<Timer>();
        Assert.InRange(timer.time, 98.9f, 99.1f);
        // The fill is the remaining time over 100, so about 99 seconds gives about 0.99.
        Assert.Equal(timer.time / 100, Find("timeobject").GetComponent<UnityEngine.UI.Image>().fillAmount, 4);
        // Uses the same "F" format as the game so the expected text follows the current culture.
        Assert.Contains("timetext \"" + timer.time.ToString("F") + "\"", screen);
        Assert.Contains("timer \"Zaman\"", screen);
        Assert.DoesNotContain("Cam\n", screen);
        screen = Do("SwitchPause");
        Assert.Contains("pausePanel\n", screen);
        Assert.DoesNotContain("VJ", screen);
        float paused = timer.time;
        Do("wait 1");
        // The frozen countdown shows the Timer stops while paused.
        Assert.Equal(paused, timer.time);
        Assert.DoesNotContain("pausePanel", Do("SwitchPause"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RunningOutOfTimeOrFallingDiesAndCountsOnceARound()
    {
        Open(8);
        // With 0.05 seconds left, one 0.1 second wait runs the time out.
        Script<Timer>().time = 0.05f;
        Assert.Contains("diedPanel\n", Do("wait 0.1"));
        // Waiting on after death must not add to Died again.
        Do("wait 0.5");
        Assert.Equal(1, Pref("Died"));
        // A fresh round may count a death again, here by falling.
        Open(8);
        Find("ball").transform.position = new Vector3(0, -8, 0);
        Do("wait 0.1");
        Assert.True(Script<timethings>().died);
        Assert.Equal(2, Pref("Died"));
    }

    [Fact]
    public void TheTimerSnapsSmallValuesToZero()
    {
        Open(8);
        // Time is stopped so only the snap can change the value: 0.009 becomes 0, while 0.01 is
        // kept.
        Time.timeScale = 0;
        Script<Timer>().time = 0.009f;
        Engine.Frame();
        Assert.Equal(0, Script<Timer>().time);
        Time.timeScale = 0;
        Script<Timer>().time = 0.01f;
        Engine.Frame();
        Assert.Equal(0.01f, Script<Timer>().time);
    }

    [Fact]
    public void EndOfRoundButtonsLoadTheirScenesAndCountPlaytime()
    {
        Open(8);
        Assert.StartsWith("scene 9", Do("NextLevel"));
        // The waits let each scene load before the next button is pressed.
        Assert.StartsWith("scene 9", Do("wait 0.1", "Restart"));
        // Each of the two buttons pressed so far added one to Playtime.
        Assert.Equal(2, Pref("Playtime"));
        Assert.StartsWith("scene 1", Do("wait 0.1", "MainMenu"));
        Open(8);
        Assert.StartsWith("scene 7", Do("ButtonEvents.LevelManager"));
    }

    [Fact]
    public void WinboxFreezesTimeAndMarksTheBuildIndex()
    {
        Open(10);
        Do("touch Finish");
        // The win is stored under the build index as a string key.
        Assert.Equal(1, Pref("10"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void GameScriptEndsTheGameTwoSecondsIn()
    {
        Open(8);
        // At 1.9 seconds the game is still running; by 2.1 it is over.
        Do("wait 1.9");
        Assert.False(GameScript.isGameOver);
        Do("wait 0.2");
        Assert.True(GameScript.isGameOver);
    }
}
