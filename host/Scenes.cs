using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Builds the scene of each build index in place of Unity's scene files, and wires the scripts' fields.
public static class Scenes
{
    /// <summary>
    /// Anything defined in this assembly counts as a game script; everything else is treated as an
    /// engine type.
    /// </summary>
    static readonly Assembly game = typeof(MainMenuScenes).Assembly;
    /// <summary>
    /// One prefab tile per tag, in this order; the "Untagged" tile is named "Empty", and the others
    /// "Gold" plus the tag.
    /// </summary>
    static readonly string[] tileTags = { "1", "500", "1000", "2500", "5000", "10000", "Untagged" };
    /// <summary>
    /// Texture names given to the ball's TextureEditor, in this order.
    /// </summary>
    static readonly string[] items = { "Default", "Football", "Basketball", "Sun", "Earth" };

    // Where the level's moving parts stand so that they reach their bounds: index, name, x y z, euler x y z.
    static readonly string[] placements =
    {
        "8 leftright -18.2 0 0 0 0 0", "8 leftright2 -18.2 0 0 0 0 0", "8 lift 0 3 0 0 0 0",
        "9 leftright 0 0 75 0 90 0",
        "10 kayan1 -16 0 0 0 180 0",
        "11 leftRight 0 0 51 0 90 0", "11 leftRight2 0 0 51 0 90 0", "11 lift 0 9 0 0 0 0",
        "12 bridge 0 0 0 -30 0 0", "12 balyoz -21.35 5.472 63.48 0 0 0", "12 yanyana -45.5 4.04 72.71 0 0 0",
        "13 diken 17.1 1.88 65.4 0 0 0", "13 balyoz 15.4 4.122 68.02 0 0 0",
        "15 pushingCube -10 0 0 0 0 0", "15 bridge 0 0 0 -30 0 0", "15 balyoz 14.1 0 71.519 0 0 0",
        "16 balyoz3 25 0 0 0 0 0",
        "17 box 0 0 14.7 0 0 0",
    };

    public static void Build(int index)
    {
        // Index 0 is the preloader, 1 the main menu, 2 to 6 the shop views, 7 level select, 8 to
        // 18 the levels, and 19 settings. Any other index gets no objects.
        if (index == 0)
        {
            Make("Preloader", typeof(Preloader));
            Make("AdManager", typeof(AdManager));
        }
        else if (index == 1)
        {
            MainMenu();
        }
        else if (index >= 2 && index <= 6)
        {
            Make("Main Camera", typeof(Camera), typeof(ShopCamera)).tag = "MainCamera";
            // Named finds the camera made on the line above, because it is the first object of
            // that name.
            Named("Main Camera").transform.position = new Vector3(0, 0, -5);
            Make("Top", typeof(Rotation));
            if (index == 2)
            {
                // Index 2 gets DefaultBall. Indexes 3 to 6 get ShopSceneMechanics and a price:
                // index 3 shows "1000" and index 6 shows "10000".
                Make("Shop", typeof(DefaultBall));
            }
            else
            {
                Make("Shop", typeof(ShopSceneMechanics));
                Make("priceText", typeof(Text)).GetComponent<Text>().text = new[] { "1000", "2500", "5000", "10000" }[index - 3];
            }
        }
        else if (index == 7)
        {
            LevelManager select = Make("LevelSelect", typeof(LevelManager)).GetComponent<LevelManager>();
            // Eleven buttons, Level1 to Level11, match the eleven level scenes at indexes 8 to 18.
            select.buttons = Enumerable.Range(1, 11).Select(n => Make("Level" + n, typeof(Button), typeof(Image)).GetComponent<Button>()).ToArray();
            foreach (Button b in select.buttons)
            {
                b.GetComponent<Image>().sprite = new Sprite("hexa");
            }
        }
        else if (index >= 8 && index <= 18)
        {
            Level(index);
        }
        else if (index == 19)
        {
            Make("Settings", typeof(SettingsMenu));
        }
        // The lists are copied first, because Wire can create objects through Named while they are
        // being walked.
        foreach (GameObject o in Engine.Objects.ToList())
        {
            // Only game scripts are wired; engine components such as Text or Button keep the
            // values given above.
            foreach (Component c in o.Components.Where(c => c.GetType().Assembly == game).ToList())
            {
                Wire(c);
            }
        }
    }

    static void MainMenu()
    {
        Make("MainMenu", typeof(MainMenuScenes));
        Make("PlayerPrefsOperator", typeof(PlayerPrefsOperator));
        Make("Stats", typeof(Stats));
        Make("bdImg", typeof(Image), typeof(bdImg));
        GameObject caseObject = Make("Case", typeof(CaseScript));
        // Case starts inactive, which also keeps its child strip inactive in the hierarchy until
        // Case is turned on.
        caseObject.SetActive(false);
        GameObject strip = Make("sp", typeof(RectTransform), typeof(GridLayoutGroup), typeof(DynamicLayout), typeof(ScrollScript));
        strip.transform.SetParent(caseObject.transform);
        // The strip's left edge starts on the line at the screen's centre.
        strip.GetComponent<RectTransform>().pivot = new Vector2(0, 0.5f);
        // With the 1920 by 1080 screen, integer halving puts the strip at (960, 540).
        strip.transform.position = new Vector3(Screen.width / 2, Screen.height / 2);
        // lineStart and lineEnd mark a vertical line at x = 960 from the bottom edge to the top
        // edge.
        Make("lineStart").transform.position = new Vector3(Screen.width / 2, 0);
        Make("lineEnd").transform.position = new Vector3(Screen.width / 2, Screen.height);
        GameObject prefabs = Make("prefabs");
        // The parent is inactive, so the tiles under it never show or run and act only as
        // templates.
        prefabs.SetActive(false);
        caseObject.GetComponent<CaseScript>().prefabs = tileTags.Select(tag =>
        {
            GameObject tile = Make(tag == "Untagged" ? "Empty" : "Gold" + tag, typeof(Image), typeof(BoxCollider2D), typeof(DynamicPrefab));
            tile.tag = tag;
            // Each sprite is named after its tile, for example "Gold500" or "Empty", which is what
            // the screen dump prints.
            tile.GetComponent<Image>().sprite = new Sprite(tile.name);
            tile.transform.SetParent(prefabs.transform);
            return tile;
        }).ToArray();
        GameObject drop = Make("dropPan");
        drop.SetActive(false);
        Make("finalDrop", typeof(Image), typeof(DynamicImage)).transform.SetParent(drop.transform);
    }

    // The level rig, with the level's own script on eventBrain.
    static void Level(int index)
    {
        GameObject cam = Make("Main Camera", typeof(Camera));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 5, -10);
        GameObject players = Make("Players", typeof(PlayerSelection));
        GameObject ball = Make("ball", typeof(Rigidbody), typeof(Collider), typeof(Renderer), typeof(Move), typeof(DistanceCalculator), typeof(TextureEditor));
        // Host.Touch finds the ball by the "Player" tag.
        ball.tag = "Player";
        ball.transform.SetParent(players.transform);
        ball.transform.position = new Vector3(0, 1, 0);
        ball.GetComponent<Move>().ramptime = 2;
        ball.GetComponent<TextureEditor>().textures = items.Select(n => new Texture(n)).ToArray();
        GameObject vj = Make("VJ", typeof(Image), typeof(Joystick));
        // A (0, 0) pivot puts the joystick's lower-left corner at (100, 100).
        vj.GetComponent<RectTransform>().pivot = Vector2.zero;
        vj.transform.position = new Vector3(100, 100);
        Make("handle", typeof(Image)).transform.SetParent(vj.transform);
        // The level script's name counts from the first level scene: index 8 adds Level1 and index
        // 18 adds Level11.
        Make("eventBrain", typeof(timethings), typeof(ButtonEvents), typeof(GameScript), game.GetType("Level" + (index - 7)));
        Make("timeobject", typeof(Image), typeof(Timer)).GetComponent<Timer>().timeAmt = 100;
        Make("Finish", typeof(Collider), typeof(Winbox)).tag = "Finish";
        if (index == 15)
        {
            // Without this, Named in the loop below would make a bare pushingCube with no
            // Rigidbody.
            Make("pushingCube", typeof(Rigidbody));
        }
        // Entries match when their first field equals the index as text; index 12, for example,
        // moves bridge, balyoz and yanyana. A name the scene lacks is created bare by Named, and
        // Wire can later hand that object to a GameObject field of the same name.
        foreach (string[] p in placements.Select(p => p.Split(' ')).Where(p => p[0] == index.ToString()))
        {
            // The six numbers are x y z then euler x y z; "12 bridge 0 0 0 -30 0 0" leaves the
            // bridge at the origin, tilted -30 degrees about x.
            float[] v = p.Skip(2).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            Transform t = Named(p[1]).transform;
            t.position = new Vector3(v[0], v[1], v[2]);
            t.rotation = Quaternion.Euler(v[3], v[4], v[5]);
        }
    }

    public static GameObject Make(string name, params Type[] components)
    {
        GameObject o = new GameObject(name);
        foreach (Type t in components)
        {
            o.AddComponent(t);
        }
        return o;
    }

    // The scene's object of that name, made when missing.
    public static GameObject Named(string name)
    {
        // When several objects share a name, the first one created wins.
        return Engine.Objects.FirstOrDefault(o => o.name == name) ?? new GameObject(name);
    }

    // Fills each unassigned public field: a game script with the scene's instance, art with a blank
    // placeholder, any other engine type with the scene object named like the field.
    public static void Wire(Component script)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            // Fields already set are left alone, such as the buttons array assigned at index 7.
            // Value types, arrays and strings are never filled.
            if (f.GetValue(script) != null || t.IsValueType || t.IsArray || t == typeof(string))
            {
                continue;
            }
            if (t.Assembly == game)
            {
                // The first matching component anywhere in the scene, active or not, is used; the
                // field stays null when none exists.
                f.SetValue(script, Engine.Objects.SelectMany(o => o.Components).FirstOrDefault(t.IsInstanceOfType));
            }
            else if (t == typeof(Sprite))
            {
                f.SetValue(script, new Sprite(f.Name));
            }
            else if (t == typeof(Texture))
            {
                f.SetValue(script, new Texture(f.Name));
            }
            else if (t == typeof(GameObject))
            {
                f.SetValue(script, Named(f.Name));
            }
            else if (typeof(Component).IsAssignableFrom(t))
            {
                GameObject o = Named(f.Name);
                // A field of type Text named priceText would get the Text made at indexes 3 to 6;
                // the component is added when the object lacks one.
                f.SetValue(script, o.GetComponent(t) ?? o.AddComponent(t));
            }
        }
    }
}
