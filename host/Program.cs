/*
 * Drives the game as a text console. Start installs the scene builder, loads scene 0 and prints
 * the first screen. After that, each line read from standard input is passed to Run, which replies
 * with a dump of the screen. A command can advance frames, feed pointer events to the first active
 * pointer handler, fake a trigger contact, add a component, or call a public game method by name.
 * Every command except "wait" then runs one frame. The static pressed field carries drag state
 * from one command to the next.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Does the engine's part: starts the game at build index 0, runs frames, takes the player's typed
// commands and prints the screen.
public static class Host
{
    /// <summary>
    /// The handler that got the last drag; a drag on that same handler becomes OnDrag instead of a
    /// fresh OnPointerDown, and release clears it.
    /// </summary>
    static IPointerDownHandler pressed;

    public static void Main()
    {
        Console.Write(Start());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.Write(Run(line));
        }
        // Prefs reach the file only here, once input ends and ReadLine gives null.
        PlayerPrefs.Save();
    }

    public static string Start()
    {
        // Must be set before Load, which invokes it through a null-conditional call; otherwise the
        // scene stays empty.
        Engine.BuildScene = Scenes.Build;
        Engine.Load(0);
        // One frame lets the new scripts run Awake and Start before the first screen is printed.
        Engine.Frame();
        return Show();
    }

    // Carries out one command, then prints the screen.
    public static string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank line returns nothing and runs no frame.
        if (words.Length == 0)
        {
            return "";
        }
        string said = "";
        if (words[0] == "wait")
        {
            // Seconds become whole frames, so "wait 1" runs 1 / 0.02 = 50 frames; this branch
            // returns without the extra frame that other commands get.
            for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.FrameTime); i > 0; i--)
            {
                Engine.Frame();
            }
            return Show();
        }
        if (words[0] == "drag")
        {
            PointerEventData data = new PointerEventData { position = new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)) };
            // Active lists objects in creation order, so the earliest active pointer-down handler
            // is the one that gets the drag.
            IPointerDownHandler stick = Engine.Active<IPointerDownHandler>().FirstOrDefault();
            if (stick != null && stick == pressed)
            {
                ((IDragHandler)stick).OnDrag(data);
            }
            else
            {
                stick?.OnPointerDown(data);
            }
            pressed = stick;
        }
        else if (words[0] == "release")
        {
            Engine.Active<IPointerUpHandler>().FirstOrDefault()?.OnPointerUp(new PointerEventData());
            pressed = null;
        }
        else if (words[0] == "touch")
        {
            Touch(words[1]);
        }
        else if (words[0] == "add")
        {
            // The name is first tried as a full type name in the game's assembly, then as a short
            // name among the engine's Component types.
            Type type = typeof(MainMenuScenes).Assembly.GetType(words[1]) ?? typeof(GameObject).Assembly.GetTypes().FirstOrDefault(t => t.Name == words[1] && typeof(Component).IsAssignableFrom(t));
            if (type == null)
            {
                said = "no such script\n";
            }
            else
            {
                // The target is the object named by the third word, or by the type's name when
                // there is none; Named creates it if missing, and Wire then fills the new
                // component's empty fields.
                Scenes.Wire(Scenes.Named(words.Length > 2 ? words[2] : words[1]).AddComponent(type));
            }
        }
        else if (!Tap(words))
        {
            said = "no such button\n";
        }
        // Runs one frame so the command's effects show in the returned screen.
        Engine.Frame();
        return said + Show();
    }

    // A button: the public method on the first component of the scene that has it, active or not.
    static bool Tap(string[] words)
    {
        // "Class.Method" limits the match to components whose class has that short name; a plain
        // "Method" matches on any component.
        string[] name = words[0].Split('.');
        // Every argument after the name goes through int.Parse, which throws on a word that is not
        // an integer.
        object[] args = words.Skip(1).Select(w => (object)int.Parse(w)).ToArray();
        foreach (Component c in Engine.Objects.SelectMany(o => o.Components))
        {
            // Methods declared in the engine assembly are skipped, and candidates match only by
            // name and parameter count.
            MethodInfo m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == name[^1] && x.DeclaringType.Assembly != typeof(GameObject).Assembly && x.GetParameters().Length == args.Length);
            if (m != null && (name.Length == 1 || c.GetType().Name == name[0]))
            {
                Engine.Send(c, m.Name, args);
                return true;
            }
        }
        return false;
    }

    // The ball enters a trigger of that tag; both sides get OnTriggerEnter.
    static void Touch(string tag)
    {
        GameObject ball = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == "Player");
        GameObject trigger = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        // A missing trigger is made with the tag as both name and tag, so later touches of that
        // tag find it.
        if (trigger == null)
        {
            trigger = Scenes.Make(tag, typeof(Collider));
            trigger.tag = tag;
        }
        Collider triggerCollider = trigger.GetComponent<Collider>() ?? trigger.AddComponent<Collider>();
        // Without an active "Player" object the trigger is still created, but no message is sent.
        if (ball == null)
        {
            return;
        }
        // Copied first, because handlers may add or remove components while they run.
        foreach (MonoBehaviour b in ball.Components.OfType<MonoBehaviour>().ToList())
        {
            Engine.Send(b, "OnTriggerEnter", triggerCollider);
        }
        foreach (MonoBehaviour b in trigger.Components.OfType<MonoBehaviour>().ToList())
        {
            Engine.Send(b, "OnTriggerEnter", ball.GetComponent<Collider>());
        }
    }

    // The screen: the scene, then each active object with its text, art, position and rotation.
    public static string Show()
    {
        StringBuilder s = new StringBuilder("scene " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex + "\n");
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            s.Append(o.name);
            foreach (Component c in o.Components)
            {
                if (c is Text text)
                {
                    s.Append(" \"" + text.text + "\"");
                }
                else if (c is Image image && image.sprite != null)
                {
                    s.Append(" [" + image.sprite.name + "]");
                }
                else if (c is Renderer r && r.material.mainTexture != null)
                {
                    s.Append(" <" + r.material.mainTexture.name + ">");
                }
            }
            // The position is left out when it is at the origin, and the rotation when every angle
            // is 0 or 360.
            s.Append(Numbers(" ", o.transform.position));
            s.Append(Numbers(" rot", o.transform.eulerAngles));
            s.Append('\n');
        }
        return s.ToString();
    }

    static string Numbers(string label, Vector3 v)
    {
        // Adding 0.0 turns a rounded -0 into 0, so -0.001 prints "0.00" and not "-0.00".
        string[] n = new[] { v.x, v.y, v.z }.Select(f => (Math.Round(f, 2) + 0.0).ToString("F2", CultureInfo.InvariantCulture)).ToArray();
        // For example, a rotation of (0, 360, 0) prints nothing, while (0, 90, 0) prints "
        // rot(0.00, 90.00, 0.00)".
        return n.All(x => x == "0.00" || x == "360.00") ? "" : label + "(" + string.Join(", ", n) + ")";
    }
}
