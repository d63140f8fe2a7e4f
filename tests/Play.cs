using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the host, as a player would, from a first launch.
public abstract class Play
{
    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        timethings.pauseCounter = 0;
        Host.Start();
    }

    // Runs the commands and gives the last screen.
    protected static string Do(params string[] commands)
    {
        string screen = null;
        foreach (string c in commands)
        {
            screen = Host.Run(c);
        }
        return screen;
    }

    // Opens the scene of that build index, as LoadScene does, and runs its first frame.
    protected static void Open(int index)
    {
        Engine.Load(index);
        Engine.Frame();
    }

    protected static GameObject Find(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }

    protected static T Script<T>()
    {
        return Engine.Objects.SelectMany(o => o.Components).OfType<T>().First();
    }

    protected static int Pref(string key)
    {
        return PlayerPrefs.GetInt(key);
    }
}
