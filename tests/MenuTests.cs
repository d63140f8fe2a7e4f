/*
 * Covers the main menu in scene 1 and its Stats and Settings screens: first-launch and repaired
 * PlayerPrefs values, Language chosen from CultureInfo.CurrentUICulture, the stats text and the
 * settings switches. Each test sets culture or prefs first, then opens or waits for the menu and
 * reads prefs and the returned screen string back.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MainMenuSetsFirstLaunchValuesShowsMoneyAndOpensPlayShopAndSettings()
    {
        // Fixes the UI culture so the first-launch Language comes out as 1 rather than the 2 a
        // Turkish culture gives.
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        PlayerPrefs.SetInt("Money", 40);
        Assert.Contains("goldText \"40\"", Do("wait 0.2"));
        Assert.Equal(1, Pref("Sound"));
        Assert.Equal(2, Pref("LastItem"));
        Assert.Equal(1, Pref("Language"));
        Assert.StartsWith("scene 7", Do("Play"));
        Open(1);
        Assert.StartsWith("scene 2", Do("Shop"));
        Open(1);
        Assert.StartsWith("scene 19", Do("Settings"));
    }

    [Fact]
    public void LanguageFollowsATurkishSystemOnlyWhileUnset()
    {
        CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
        try
        {
            Open(1);
            Assert.Equal(2, Pref("Language"));
            PlayerPrefs.SetInt("Language", 1);
            Open(1);
            Assert.Equal(1, Pref("Language"));
        }
        finally
        {
            // Puts the culture back so the Turkish setting does not carry into later tests on this
            // thread.
            CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        }
    }

    [Fact]
    public void MainMenuRepairsBadSavedValuesAndKeepsGoodOnes()
    {
        PlayerPrefs.SetInt("LastItem", 9);
        PlayerPrefs.SetInt("SelectedItem", 7);
        PlayerPrefs.SetInt("Sound", 2);
        PlayerPrefs.SetFloat("Distance", -3);
        PlayerPrefs.SetInt("Died", -1);
        // Out-of-range values read back as defaults: LastItem 9 becomes 2, SelectedItem 7 becomes
        // 0, and a negative Distance or Died becomes 0. Sound 2 is kept.
        Open(1);
        Assert.Equal(2, Pref("LastItem"));
        Assert.Equal(0, Pref("SelectedItem"));
        Assert.Equal(2, Pref("Sound"));
        Assert.Equal(0, PlayerPrefs.GetFloat("Distance"));
        Assert.Equal(0, Pref("Died"));
        Assert.StartsWith("scene 2", Do("Shop"));
    }

    [Fact]
    public void PlayerPrefsOperatorResetsNegativeStatsEachFrame()
    {
        Open(1);
        PlayerPrefs.SetInt("Money", -5);
        PlayerPrefs.SetInt("SelectedItem", -1);
        PlayerPrefs.SetInt("LastItem", -3);
        // One frame is enough for the reset. LastItem falls back to 2, not 0, like the
        // first-launch default.
        Engine.Frame();
        Assert.Equal(0, Pref("Money"));
        Assert.Equal(0, Pref("SelectedItem"));
        Assert.Equal(2, Pref("LastItem"));
    }

    [Fact]
    public void StatsScreenShowsTheSavedStatsInTheChosenLanguage()
    {
        PlayerPrefs.SetInt("Language", 2);
        // A Distance of 12.6 shows as 13m, so it is rounded rather than cut. The died line shows
        // the CaseOpened count of 3, and bought shows SkinIndex 2.
        PlayerPrefs.SetFloat("Distance", 12.6f);
        PlayerPrefs.SetInt("CaseOpened", 3);
        PlayerPrefs.SetInt("Playtime", 4);
        PlayerPrefs.SetInt("EarnedMoney", 5);
        PlayerPrefs.SetInt("CollectedMoney", 6);
        PlayerPrefs.SetInt("SkinIndex", 2);
        Open(1);
        string screen = Host.Show();
        foreach (string line in new[] { "distance \"13m\"", "died \"3\"", "played \"4\"", "earned \"5\"", "collected \"6\"", "bought \"2\"", "stats \"İstatistikler\"" })
        {
            Assert.Contains(line + "\n", screen);
        }
        Assert.StartsWith("scene 1", Do("Stats.BackButton"));
    }

    [Fact]
    public void SettingsSwitchesAreSavedAndShown()
    {
        // Sound 1 shows soundON. One press of the switch saves 2 and shows soundOFF, and the next
        // press saves 1 again.
        Assert.Contains("sound [soundON]", Do("wait 0.2", "Settings", "wait 0.1"));
        Assert.Contains("sound [soundOFF]", Do("SoundSwitch"));
        Assert.Equal(2, Pref("Sound"));
        Do("SoundSwitch", "Swipe", "Big", "Turkish");
        Assert.Equal(1, Pref("Sound"));
        Assert.True(Find("Tick").activeSelf);
        Assert.False(Find("Tick2").activeSelf);
        Assert.True(Find("Tick3").activeSelf);
        // Choosing Turkish relabels the camera button at once, without reopening Settings.
        Assert.Contains("cameraBttn \"Kamera\"", Host.Show());
        Do("Buttons", "Small", "English");
        Assert.Equal(new[] { 0, 1, 1 }, new[] { Pref("CamSettings"), Pref("VJsize"), Pref("Language") });
        Assert.True(Find("Tick5").activeSelf);
        Assert.Contains("cameraBttn \"Camera\"", Host.Show());
        Assert.StartsWith("scene 1", Do("BackButton"));
    }
}
