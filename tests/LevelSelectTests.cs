/*
 * In scene 7, a saved Level1 shows its button as greenHexa. Level3 leaves scene 7 in place, while
 * Level2 and Level1 open scenes 9 and 8. Playtime grows only when a level actually opens.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : Play
{
    [Fact]
    public void FinishedLevelsTurnGreenLockedOnesDoNothingAndOpenOnesLoadTheirScene()
    {
        PlayerPrefs.SetInt("Level1", 1);
        Open(7);
        string screen = Host.Show();
        Assert.Contains("Level1 [greenHexa]\n", screen);
        Assert.Contains("Level2 [hexa]\n", screen);
        Assert.StartsWith("scene 7", Do("Level3"));
        Assert.Equal(0, Pref("Playtime"));
        Assert.StartsWith("scene 9", Do("Level2"));
        Assert.Equal(1, Pref("Playtime"));
        Open(7);
        Assert.StartsWith("scene 8", Do("Level1"));
        Open(7);
        Assert.StartsWith("scene 1", Do("BackButton"));
    }
}
