// Stand-in for the Unity engine (not Unity): scripts, the frame loop, time, saved prefs and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Calls the named method after the given scaled seconds.
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, wait = time });
        }

        // Runs to the first yield now; the rest runs in the frames after.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Pending p = new Engine.Pending { owner = this, routine = routine };
            if (Engine.Resume(p))
            {
                Engine.coroutines.Add(p);
            }
            return new Coroutine();
        }
    }

    public class Coroutine
    {
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time)
        {
            seconds = time;
        }
    }

    // Runs the frames: a frame is 0.02 s of real time. The host builds each scene through BuildScene.
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        internal class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public float wait;
            public IEnumerator routine;
            public double until;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Pending> coroutines = new List<Pending>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static double fixedTime;
        internal static double realTime;
        internal static bool inFixedUpdate;
        internal static int sceneToLoad = -1;
        internal static int buildIndex;

        public static Action<int> BuildScene;

        // The scene's objects, in creation order.
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        public static IEnumerable<T> Active<T>()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.Components.OfType<T>()).ToList();
        }

        // Drops the current scene and builds the one of this build index.
        public static void Load(int index)
        {
            objects.Clear();
            destroyed.Clear();
            invokes.Clear();
            coroutines.Clear();
            started.Clear();
            sceneToLoad = -1;
            buildIndex = index;
            BuildScene?.Invoke(index);
        }

        public static void Frame()
        {
            realTime += FrameTime;
            // Awake and Start run back to back for each behaviour on the first frame it is active.
            // In Unity, Awake runs when the object is loaded, and the Awake of every object in a
            // loaded scene comes before any Start, so here one script's Start can run before
            // another script's Awake.
            foreach (MonoBehaviour b in Active<MonoBehaviour>())
            {
                if (started.Add(b))
                {
                    Send(b, "Awake");
                    Send(b, "Start");
                }
            }
            fixedTime += FrameTime * Time.timeScale;
            while (fixedTime >= FrameTime - 1e-6)
            {
                fixedTime -= FrameTime;
                inFixedUpdate = true;
                SendAll("FixedUpdate");
                foreach (Rigidbody body in Active<Rigidbody>())
                {
                    body.Step(Time.fixedDeltaTime);
                }
                inFixedUpdate = false;
            }
            SendAll("Update");
            foreach (Pending p in invokes.ToList())
            {
                p.wait -= Time.deltaTime;
                if (p.wait <= 1e-6)
                {
                    invokes.Remove(p);
                    Send(p.owner, p.method);
                }
            }
            foreach (Pending p in coroutines.ToList())
            {
                if (realTime >= p.until - 1e-6 && !Resume(p))
                {
                    coroutines.Remove(p);
                }
            }
            foreach (UI.GridLayoutGroup grid in Active<UI.GridLayoutGroup>())
            {
                grid.Layout();
            }
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            foreach (Object o in destroyed.ToList())
            {
                if (o is GameObject go)
                {
                    go.transform.SetParent(null);
                    RemoveTree(go);
                }
                else if (o is Component c)
                {
                    c.gameObject.components.Remove(c);
                }
            }
            destroyed.Clear();
            if (sceneToLoad >= 0)
            {
                Load(sceneToLoad);
            }
        }

        static void RemoveTree(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform)
            {
                RemoveTree(child.gameObject);
            }
        }

        // Runs the coroutine to its next yield; false once it has ended.
        internal static bool Resume(Pending p)
        {
            try
            {
                if (!p.routine.MoveNext())
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log(p.owner, "coroutine", e);
                return false;
            }
            WaitForSecondsRealtime wait = p.routine.Current as WaitForSecondsRealtime;
            // Any yield other than WaitForSecondsRealtime waits a single frame. In Unity, a
            // WaitForSeconds waits that many scaled seconds and a yielded coroutine waits until
            // that coroutine ends.
            p.until = realTime + (wait == null ? FrameTime : wait.seconds);
            return true;
        }

        static void SendAll(string message)
        {
            foreach (MonoBehaviour b in Active<MonoBehaviour>())
            {
                if (started.Contains(b) && b.gameObject.activeInHierarchy)
                {
                    Send(b, message);
                }
            }
        }

        // Calls a message by name whatever its visibility; an exception is logged and play goes on.
        public static void Send(Component target, string message, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null)
                ?? target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
            try
            {
                m?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Log(target, message, e.InnerException);
            }
        }

        static void Log(Component target, string message, Exception e)
        {
            Console.Error.WriteLine(target.GetType().Name + "." + message + ": " + e.GetType().Name + ": " + e.Message);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// A fixed 0.02 step that cannot be assigned, unlike Unity, where fixedDeltaTime can be
        /// set.
        /// </summary>
        public static float fixedDeltaTime { get { return Engine.FrameTime; } }

        // Inside FixedUpdate this is the fixed step.
        public static float deltaTime
        {
            get { return Engine.inFixedUpdate ? fixedDeltaTime : Engine.FrameTime * timeScale; }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1920 by 1080, unlike Unity, where Screen reports the real display or window
        /// size.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public enum SystemLanguage
    {
        English,
        Turkish,
        Unknown
    }

    public static class Application
    {
        // Follows the current UI culture.
        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "tr": return SystemLanguage.Turkish;
                    case "en": return SystemLanguage.English;
                    default: return SystemLanguage.Unknown;
                }
            }
        }
    }

    // Kept in a text file, one line a key: "KEY int N" or "KEY float F".
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string[] f in File.ReadAllLines(FilePath).Select(l => l.Split(' ')).Where(f => f.Length == 3))
                        {
                            values[f[0]] = f[1] == "float" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)int.Parse(f[2]);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return Values.TryGetValue(key, out object v) && v is float f ? f : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value;
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(p => p.Key + (p.Value is float f ? " float " + f.ToString("R", CultureInfo.InvariantCulture) : " int " + p.Value)));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.sceneToLoad = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Engine.buildIndex };
        }
    }
}
