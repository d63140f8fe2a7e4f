/*
 * Drives the level scene at build index 8 through host commands to check the on-screen joystick:
 * drag commands set the Joystick script's InputDirection, waits run frames that roll the ball and
 * add to the "Distance" pref, and the "VJsize" pref sets the joystick's size when the scene opens.
 */
using UnityEngine;
using Xunit;

public class RollingTests : Play
{
    static Vector3 BallAt { get { return Find("ball").transform.position; } }

    [Fact]
    public void DraggingTheJoystickRightRollsTheBallAlongXAndCountsDistance()
    {
        Open(8);
        Do("drag 350 225");
        // A drag straight right of the stick gives exactly (1, 0, 0), so screen x feeds the
        // direction's x.
        Assert.Equal(new Vector3(1, 0, 0), Script<Joystick>().InputDirection);
        Do("wait 1");
        Assert.InRange(BallAt.x, 1, 5);
        Assert.Equal(0, BallAt.z, 3);
        // Distance is stored as a float, so it is read with GetFloat rather than the int-only Pref
        // helper.
        Assert.True(PlayerPrefs.GetFloat("Distance") > 8);
        // With prefs cleared and no VJsize set, the joystick is 250 wide.
        Assert.Equal(250, Find("VJ").GetComponent<RectTransform>().sizeDelta.x);
    }

    [Fact]
    public void TheDirectionIsCappedAtOneAndClearedOnRelease()
    {
        Open(8);
        Do("drag 225 225", "drag 600 600");
        Assert.Equal(1, Script<Joystick>().InputDirection.magnitude, 4);
        // A diagonal drag far past the stick gives equal x and z, so both axes are scaled alike
        // when capped.
        Assert.Equal(Script<Joystick>().InputDirection.x, Script<Joystick>().InputDirection.z, 4);
        Do("release");
        Assert.Equal(Vector3.zero, Script<Joystick>().InputDirection);
        Assert.Equal(Vector2.zero, Find("handle").GetComponent<RectTransform>().anchoredPosition);
    }

    [Fact]
    public void TheBallIsPushedRelativeToTheCameraAlongTheGround()
    {
        Open(8);
        // A 90 degree yaw turns screen-up into world +X, while the 30 degree pitch must not lift
        // the ball off y = 1.
        Find("Main Camera").transform.rotation = Quaternion.Euler(30, 90, 0);
        Do("drag 225 350", "wait 1");
        Assert.True(BallAt.x > 1);
        Assert.Equal(1, BallAt.y, 4);
        Assert.Equal(0, BallAt.z, 3);
    }

    [Fact]
    public void VJsizeSizesTheJoystick()
    {
        PlayerPrefs.SetInt("VJsize", 1);
        Open(8);
        Assert.Equal(200, Find("VJ").GetComponent<RectTransform>().sizeDelta.x);
        // Opening the scene again makes the joystick read the new size.
        PlayerPrefs.SetInt("VJsize", 2);
        Open(8);
        Assert.Equal(300, Find("VJ").GetComponent<RectTransform>().sizeDelta.y);
    }
}
