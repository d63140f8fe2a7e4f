/*
 * Walks the shop from the menu at build index 1: the Shop button opens a skin page, NextScene and
 * PreviousScene step between pages, Buy spends "Money" and sets the page's item pref, Select
 * writes "SelectedItem", and BackButton stores the page's build index in "LastItem" so Shop
 * reopens it. The level scene then dresses its ball in the selected skin, falling back to the
 * default.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Play
{
    [Fact]
    public void BuyingAndSelectingASkinAndBackRemembersThePage()
    {
        PlayerPrefs.SetInt("Money", 3000);
        Open(1);
        Assert.StartsWith("scene 2", Do("Shop"));
        // Scene 3 is the page for item 1, the Football skin.
        Assert.StartsWith("scene 3", Do("wait 0.1", "NextScene"));
        string screen = Do("wait 0.1");
        Assert.Contains("titleText \"Football\"", screen);
        Assert.Contains("buyButton\n", screen);
        Do("Buy");
        // Buying item 1 takes 1000, from 3000 down to 2000.
        Assert.Equal(2000, Pref("Money"));
        Assert.Equal(1, Pref("Item1"));
        Assert.Equal(1, Pref("SkinIndex"));
        screen = Do("Select");
        Assert.Equal(1, Pref("SelectedItem"));
        Assert.Contains("selectText \"Selected\"", screen);
        Assert.Contains("Tick\n", screen);
        // Once owned, the page hides the buy button.
        Assert.DoesNotContain("buyButton", screen);
        Assert.StartsWith("scene 1", Do("BackButton"));
        // Leaving from scene 3 stores 3, so Shop reopens that page instead of scene 2.
        Assert.Equal(3, Pref("LastItem"));
        Assert.StartsWith("scene 3", Do("wait 0.1", "Shop"));
    }

    [Fact]
    public void TheShopCameraCirclesTheTumblingBall()
    {
        Open(2);
        Do("wait 1");
        Transform cam = Find("Main Camera").transform;
        Assert.True(cam.position.x > 0.5f);
        // The camera has moved along x yet still faces the origin, to within 0.01.
        Assert.Equal(0, (cam.TransformDirection(Vector3.forward) - (Vector3.zero - cam.position).normalized).magnitude, 2);
        Assert.NotEqual(Vector3.zero, Find("Top").transform.eulerAngles);
    }

    [Fact]
    public void BuyNeedsTheMoneyAndChargesAnOwnedItemNothing()
    {
        PlayerPrefs.SetInt("Money", 2000);
        Open(4);
        Do("Buy");
        // 2000 is not enough for the item on scene 4, so neither Money nor Item2 changes.
        Assert.Equal(2000, Pref("Money"));
        Assert.Equal(0, Pref("Item2"));
        // Item 1 is already owned, so Buy on its page charges nothing.
        PlayerPrefs.SetInt("Item1", 1);
        Open(3);
        Do("Buy");
        Assert.Equal(2000, Pref("Money"));
    }

    [Fact]
    public void AnUnownedSkinCannotBeSelectedAndTheDefaultBallAlwaysCan()
    {
        Open(5);
        // An unowned skin cannot be selected, and its page shows no select button.
        Assert.DoesNotContain("selectButton", Do("Select"));
        Assert.Equal(0, Pref("SelectedItem"));
        // A selection of an unowned skin still allows the default ball on scene 2 to be selected,
        // resetting SelectedItem to 0.
        PlayerPrefs.SetInt("SelectedItem", 3);
        PlayerPrefs.SetInt("Language", 2);
        Open(2);
        Assert.Contains("selectText \"Seç\"", Host.Show());
        string screen = Do("Select");
        Assert.Equal(0, Pref("SelectedItem"));
        Assert.Contains("title \"Varsayılan\"", screen);
        Assert.Contains("selectText \"Seçildi\"", screen);
        // PreviousScene from the first page, scene 2, goes round to scene 6.
        Assert.StartsWith("scene 6", Do("PreviousScene"));
        Assert.Contains("titleText \"Dünya\"", Do("wait 0.1"));
    }

    [Fact]
    public void TheLevelBallWearsTheSelectedSkinAndOnlyModelZeroShows()
    {
        PlayerPrefs.SetInt("SelectedItem", 3);
        Open(8);
        Assert.Contains("ball <Sun>", Host.Show());
        // Loading the level sets Balls to 1.
        Assert.Equal(1, Pref("Balls"));
        // Item 7 has no model here, so the ball shows the default skin.
        PlayerPrefs.SetInt("SelectedItem", 7);
        Open(1);
        Open(8);
        Assert.Contains("ball <Default>", Host.Show());
    }
}
