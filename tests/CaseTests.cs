/*
 * Drives the case opening in scene 1. Pressing caseBttn fills the sp strip with 80 tiles, which
 * scroll and slow, and the drop shown in finalDrop decides the Money paid. Paid turns a drop
 * sprite name into its expected amount, and some tests overwrite CaseScript.prefabs so the drop is
 * known in advance.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CaseTests : Play
{
    static CaseScript Case { get { return Script<CaseScript>(); } }

    static int Paid(string sprite)
    {
        // Everything after the first four characters must parse as an int. Empty gives 0, and any
        // other name without a number there throws.
        return sprite == "Empty" ? 0 : int.Parse(sprite.Substring(4));
    }

    [Fact]
    public void OpeningACaseScrollsSlowsAndPaysTheTileUnderTheLine()
    {
        Do("wait 0.2", "caseBttn 0");
        Transform strip = Find("sp").transform;
        Assert.Equal(80, strip.Cast<Transform>().Count());
        Assert.Equal(1, Pref("CaseOpened"));
        Do("wait 1");
        Assert.True(strip.position.x < 700);
        // 28800 is the 80 tiles times 360, the strip's height.
        Assert.Equal(new Vector2(28800, 360), strip.GetComponent<RectTransform>().sizeDelta);
        Assert.Equal(new Vector2(300, 300), strip.GetChild(0).GetComponent<BoxCollider2D>().size);
        string screen = Do("wait 14");
        Assert.Contains("dropPan\n", screen);
        string sprite = Find("finalDrop").GetComponent<Image>().sprite.name;
        Assert.Equal(Paid(sprite), Pref("Money"));
        Assert.Contains("goldText \"" + Pref("Money") + "\"", screen);
        Assert.Equal(new Vector2(270, 270), Find("finalDrop").GetComponent<RectTransform>().sizeDelta);
        Assert.Equal(new Vector2(3840, 2160), Find("bdImg").GetComponent<RectTransform>().sizeDelta);
        // A second opening scrolls and slows down again before it pays.
        Do("caseBttn 0", "wait 1");
        Assert.Equal(0, Pref("Rolled"));
        Do("wait 12");
        Assert.Equal(1, Pref("Rolled"));
    }

    [Fact]
    public void EachTagPaysItsAmountOnceAndAnUnlistedTagPaysNothing()
    {
        Open(1);
        GameObject[] prefabs = Case.prefabs.ToArray();
        // Seven copies of one prefab make every tile the same, so the payout of 500 does not
        // depend on which tile stops under the line.
        Case.prefabs = Enumerable.Repeat(prefabs[1], 7).ToArray();
        Do("caseBttn 0", "wait 12");
        Assert.Equal(500, Pref("Money"));
        Assert.Equal(500, Pref("EarnedMoney"));
        // Showing the Case object again and running a frame does not pay a second time: Money
        // stays at 500.
        Find("Case").SetActive(true);
        Do("wait 1");
        Assert.Equal(500, Pref("Money"));
        Open(1);
        // With prefabs[6] the roll still counts in Rolled but pays nothing, and finalDrop shows
        // Empty.
        Case.prefabs = Enumerable.Repeat(prefabs[6], 7).ToArray();
        Do("caseBttn 0", "wait 12");
        Assert.Equal(500, Pref("Money"));
        Assert.Equal(1, Pref("Rolled"));
        Assert.Contains("finalDrop [Empty]", Host.Show());
    }

    [Fact]
    public void TheSlowdownRestartsWhenNothingIsUnderTheLine()
    {
        Open(1);
        Do("caseBttn 0");
        // Moving the strip far up leaves no tile under the line. With the speed nearly stopped,
        // one frame sets it back to -1 instead of paying.
        Find("sp").transform.position = new Vector3(960, 5000, 0);
        Case.scrollSpeed = -0.01f;
        Engine.Frame();
        Assert.Equal(-1, Case.scrollSpeed);
        Assert.Equal(0, Pref("Rolled"));
    }
}
