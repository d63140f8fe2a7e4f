/*
 * Runs levels frame by frame and checks the range each moving obstacle covers. Read gives one
 * coordinate or signed angle of a named object. Sweep steps Engine.Frame for the given seconds and
 * keeps the lowest and highest Read, which the theory compares with the expected bounds to within
 * 0.1. The other tests check wheel angles, a bridge lowered by a pushed cube, and hammers that
 * swing both ways.
 */
using System;
using UnityEngine;
using Xunit;

public class ObstacleTests : Play
{
    // A coordinate of the object: x, y or z of its position, or the signed angle rx or rz.
    static float Read(string name, string axis)
    {
        Transform t = Find(name).transform;
        Vector3 v = axis[0] == 'r' ? t.eulerAngles : t.position;
        // The last character picks the component, so "rx" and "x" both read x.
        float f = axis[^1] == 'x' ? v.x : axis[^1] == 'y' ? v.y : v.z;
        // Euler angles come back between 0 and 360, so anything above 180 is shifted down. For
        // example, 330 reads as -30, which keeps a swing through zero continuous.
        return axis[0] == 'r' && f > 180 ? f - 360 : f;
    }

    // Runs the level and gives the lowest and highest value the coordinate took.
    static (float, float) Sweep(string name, string axis, float seconds)
    {
        float low = float.MaxValue, high = float.MinValue;
        // The frame count is seconds divided by Engine.FrameTime, rounded up by the loop test.
        // Read is taken after each frame, so the starting pose counts only if it recurs.
        for (int i = 0; i < seconds / Engine.FrameTime; i++)
        {
            Engine.Frame();
            low = Math.Min(low, Read(name, axis));
            high = Math.Max(high, Read(name, axis));
        }
        return (low, high);
    }

    [Theory]
    [InlineData(8, "leftright", "x", -24.4f, -12f, 20)]
    [InlineData(8, "lift", "y", -1.7f, 7.7f, 15)]
    [InlineData(9, "leftright", "z", 70.5f, 80f, 15)]
    [InlineData(9, "lift", "y", -6f, 2f, 15)]
    [InlineData(10, "kayan1", "x", -20f, -12f, 10)]
    [InlineData(11, "leftRight", "z", 48f, 54f, 10)]
    [InlineData(11, "lift", "y", 5.2f, 12.85f, 12)]
    [InlineData(12, "balyoz", "z", 61.48f, 65.48f, 7)]
    [InlineData(12, "yanyana", "x", -49f, -42f, 8)]
    [InlineData(13, "diken", "y", 1.88f, 2.34f, 2)]
    [InlineData(13, "balyoz", "x", 13.36f, 17.51f, 7)]
    [InlineData(14, "bridge", "rz", -35f, 0f, 25)]
    [InlineData(15, "balyoz", "x", 12.08f, 16.23f, 15)]
    [InlineData(16, "balyoz3", "x", 18f, 28f, 12)]
    [InlineData(17, "box", "z", 13.487f, 15.987f, 4)]
    public void ObstaclesTurnBackAtTheirBounds(int scene, string name, string axis, float low, float high, float seconds)
    {
        Open(scene);
        (float seenLow, float seenHigh) = Sweep(name, axis, seconds);
        Assert.Equal(low, seenLow, 0.1f);
        Assert.Equal(high, seenHigh, 0.1f);
    }

    [Fact]
    public void LevelElevenTurnsItsWheels()
    {
        // Scene numbers run seven above level numbers, as Level1 opens scene 8, so level 11 is
        // scene 18 and level 8 below is scene 15.
        Open(18);
        Do("wait 2");
        Assert.InRange(Find("whell").transform.eulerAngles.y, 90, 91);
        Assert.InRange(Find("cember2").transform.eulerAngles.y, 329, 330);
    }

    [Fact]
    public void LevelEightsBridgeLowersOnceTheCubeIsPushedPast()
    {
        Open(15);
        Do("wait 1");
        // At the start the bridge is tilted -30 degrees about x, which eulerAngles gives as 330.
        Assert.Equal(-30, Read("bridge", "rx"), 2);
        Find("pushingCube").transform.position = new Vector3(-14, 0, 0);
        Do("wait 4");
        Assert.True(Find("pushingCube").GetComponent<Rigidbody>().isKinematic);
        Assert.InRange(Read("bridge", "rx"), -0.5f, 0.5f);
        // The lowest value over one more second equals the current one, so the bridge never dips
        // below where it stopped.
        Assert.Equal(Read("bridge", "rx"), Sweep("bridge", "rx", 1).Item1);
    }

    [Fact]
    public void LevelTwelvesHammersSwingBothWays()
    {
        Open(7);
        // Level12 is brought in with an add command on scene 7, not opened as a scene of its own.
        Do("add Level12");
        int flips = 0;
        // last starts at 1 and then holds the previous frame's Level12HammersR, so flips counts
        // each frame where that value changed. Over 1500 frames, both hammers must stay between
        // -41 and 1 degrees.
        for (int i = 0, last = 1; i < 1500; i++, last = Pref("Level12HammersR"))
        {
            Engine.Frame();
            flips += Pref("Level12HammersR") != last ? 1 : 0;
            Assert.InRange(Read("RightHammer1", "rx"), -41, 1);
            Assert.InRange(Read("LeftHammer", "rx"), -41, 1);
        }
        Assert.True(flips >= 2);
    }
}
