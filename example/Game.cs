// The host's part, as Unity would do it for a built game: builds a room's scene from the room class's
// public fields (no Unity scene is written here), runs frames and delivers taps, keys and waits.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Holds the one loaded scene as static state: Load fills Objects and Room, and Send, Tap, Show and
/// the room's own lookups all read them, so every other call needs a Load first.
/// </summary>
public static class Game
{
    /// <summary>
    /// Every frame advances by this step, so Wait turns seconds into a count of frames of this
    /// size.
    /// </summary>
    public const float FrameSeconds = 1f / 60f;

    /// <summary>Each scene's room class and the middle of its lock names (lockIcon_fr0 ...).</summary>
    public static readonly Dictionary<string, (Type room, string locks)> Scenes = new Dictionary<string, (Type, string)>
    {
        // The key is both the scene name for Load and the name of the object that carries the room
        // component; the second item builds lock names, so "fr" and sign 3 give "lockIcon_fr3".
        ["FrontDesign"] = (typeof(Frontdesign), "fr"),
        ["Bedroom"] = (typeof(bedroom), "bed"),
        ["drawingroom"] = (typeof(drawingroom), "dr"),
        ["KidsRoom"] = (typeof(kidsRoom), "kd"),
        ["Kitchen"] = (typeof(kitchenDec), "kh"),
    };

    /// <summary>The objects that the rooms look up by name.</summary>
    static readonly string[] named = { "bg_sound", "amazing (1)", "cool (1)", "perfect_02 (1)", "done", "Final", "mind blowing", "magic", "frij_shado" };
    /// <summary>
    /// Each entry gets "_sparkle" appended at load, so "wall" becomes "wall_sparkle", the name the
    /// tests form from a lowercased part name.
    /// </summary>
    static readonly string[] sparkles = { "wall", "door", "Doortop", "plant", "fance", "fance1", "roof", "window", "bed", "lefttable", "righttable", "closet", "lamp", "floor", "clock", "vase", "painting", "bookshelf", "couch", "table", "light", "clost", "toy", "chair", "frji" };
    /// <summary>
    /// Add puts all six on every object it makes, so GetComponent for any of these types finds one
    /// on every object in Objects.
    /// </summary>
    static readonly Type[] parts = { typeof(SpriteRenderer), typeof(BoxCollider), typeof(tk2dButton), typeof(tk2dTextMesh), typeof(AudioSource), typeof(ParticleSystem) };

    /// <summary>Every object of the loaded scene by name, hidden ones too.</summary>
    public static readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();

    /// <summary>
    /// Set only by Load, so it is null until the first scene is loaded.
    /// </summary>
    public static MonoBehaviour Room { get; private set; }

    /// <summary>Drops the loaded scene, builds the named one and runs its first frame (Start).</summary>
    public static MonoBehaviour Load(string scene)
    {
        // The old scene is dropped and the name table cleared before anything is built, so no
        // object of the previous room stays reachable by name.
        Engine.DropScene();
        Objects.Clear();
        (Type type, string locks) = Scenes[scene];
        // These objects are made before the room component is added and before any frame runs, so
        // they exist by name when the room looks them up.
        foreach (string name in named.Concat(sparkles.Select(s => s + "_sparkle")))
            Add(name);
        // The background sound starts muted on every load.
        Objects["bg_sound"].GetComponent<AudioSource>().mute = true;
        Room = (MonoBehaviour)Add(scene).AddComponent(type);
        bool firstSign = true;
        // Public fields are filled by type; a Sprite[] field gets four sprites named after it, so
        // wall_list holds "wall_list_0" to "wall_list_3", the names a saved choice such as
        // "wall_list_2" is compared with.
        foreach (FieldInfo field in type.GetFields())
        {
            if (field.FieldType == typeof(Sprite[]))
                field.SetValue(Room, Enumerable.Range(0, 4).Select(i => new Sprite { name = field.Name + "_" + i }).ToArray());
            // A GameObject[] field gets eleven fresh signs, Sign0 to Sign10; any other field type
            // except GameObject is left unset.
            if (field.FieldType == typeof(GameObject[]))
                field.SetValue(Room, Enumerable.Range(0, 11).Select(i => AddSign(i, locks)).ToArray());
            if (field.FieldType != typeof(GameObject))
                continue;
            GameObject obj = Add(field.Name);
            field.SetValue(Room, obj);
            // Lists and both purchase panels start hidden.
            if (field.Name.EndsWith("_panel") || field.Name == "Purchaze_Pannel" || field.Name == "Not_Purched")
                obj.SetActive(false);
            if (field.Name.EndsWith("_sign"))
            {
                // Only the first sign field met, plus Doortop_sign and Light_sign, starts shown.
                obj.SetActive(firstSign || field.Name == "Doortop_sign" || field.Name == "Light_sign");
                firstSign = false;
            }
        }
        // The room must declare a GameObject field named Coin_purchazed, or this indexer throws;
        // "500" is the price the panel keeps when a lock has none of its own.
        Objects["Coin_purchazed"].GetComponent<tk2dTextMesh>().text = "500";
        // This first frame runs the room's Start after every object exists.
        Engine.Frame(FrameSeconds);
        return Room;
    }

    /// <summary>
    /// Adding a name twice overwrites its entry in Objects, so only the newest object keeps that
    /// name.
    /// </summary>
    static GameObject Add(string name)
    {
        GameObject obj = new GameObject(name);
        foreach (Type part in parts)
            obj.AddComponent(part);
        return Objects[name] = obj;
    }

    /// <summary>A sign with three children; child 2 is its lock, which starts on.</summary>
    static GameObject AddSign(int index, string locks)
    {
        GameObject sign = Add("Sign" + index);
        // The sign's button starts off.
        sign.GetComponent<tk2dButton>().enabled = false;
        for (int child = 0; child < 3; child++)
            Add(child < 2 ? "Sign" + index + "_" + child : "lockIcon_" + locks + index).transform.parent = sign.transform;
        sign.transform.GetChild(2).gameObject.AddComponent<GetName>();
        return sign;
    }

    /// <summary>The room receives the method as a button sends it; an IEnumerator runs as a coroutine.</summary>
    public static bool Send(string method, params object[] args)
    {
        // Non-public instance methods count too.
        MethodInfo receiver = Room.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (receiver == null)
            return false;
        try
        {
            // A method that throws reaches here wrapped by Invoke, so the inner exception is
            // logged; a wrong argument count has no inner exception and is logged itself. True is
            // returned even then: false means only that no method had that name.
            if (receiver.Invoke(Room, args) is IEnumerator routine)
                Room.StartCoroutine(routine);
        }
        catch (Exception e)
        {
            Debug.LogException(e.InnerException ?? e);
        }
        return true;
    }

    /// <summary>
    /// False when the name is unknown; otherwise the result of Engine.MouseDown.
    /// </summary>
    public static bool Tap(string name) => Objects.TryGetValue(name, out GameObject obj) && Engine.MouseDown(obj);

    /// <summary>Runs frames until that much time has passed.</summary>
    public static void Wait(float seconds)
    {
        // The 0.001 keeps float error from adding a frame: one second over a sixtieth may come out
        // just above 60, which would round up to 61 frames. 0.25 s gives 15 frames; zero or
        // negative time runs none.
        for (int frame = (int)Math.Ceiling(seconds / FrameSeconds - 0.001); frame > 0; frame--)
            Engine.Frame(FrameSeconds);
    }

    public static string Show(string name)
    {
        if (!Objects.TryGetValue(name, out GameObject obj))
            return "no object " + name;
        Vector3 at = obj.transform.localPosition;
        return string.Format(CultureInfo.InvariantCulture,
            "{0}: active {1}, sprite {2}, position ({3:0.###}, {4:0.###}), collider {5}, button {6}, renderer {7}, text \"{8}\", mute {9}, sound playing {10}, particles playing {11}",
            name, obj.activeInHierarchy, obj.GetComponent<SpriteRenderer>().sprite?.name ?? "none", at.x, at.y,
            obj.GetComponent<BoxCollider>().enabled, obj.GetComponent<tk2dButton>().enabled, obj.GetComponent<SpriteRenderer>().enabled,
            obj.GetComponent<tk2dTextMesh>().text, obj.GetComponent<AudioSource>().mute, obj.GetComponent<AudioSource>().isPlaying,
            obj.GetComponent<ParticleSystem>().isPlaying);
    }

    /// <summary>Carries out one typed command and says what it did, and the level the room asked for.</summary>
    public static string Run(string line)
    {
        // Only the first space splits, so "send panel_open 1" gives the command "send" and the
        // whole rest as its argument.
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        // Command returns null for an unknown command or a guard that failed.
        string said = Command(words[0], arg) ?? "can't read: " + line;
        // The asked level is reported once and cleared, so the next command does not repeat it.
        if (Application.levelAsked != null)
            said += "\nlevel: " + Application.levelAsked;
        Application.levelAsked = null;
        return said;
    }

    static string Command(string command, string arg)
    {
        string[] args = arg.Split(' ');
        switch (command)
        {
            // One method name alone, or a name and one integer: "panel_open 1" sends 1 boxed as an
            // int; a second word that is no integer matches no case.
            case "send" when args.Length == 1 || args.Length == 2 && int.TryParse(args[1], out _):
                return Send(args[0], args.Skip(1).Select(n => (object)int.Parse(n)).ToArray()) ? "sent " + arg : "no method " + args[0];
            case "tap":
                return Tap(arg) ? "tapped " + arg : arg + " takes no tap (no such object, hidden or its collider off)";
            case "key" when Enum.TryParse(arg, out KeyCode key):
                Engine.Hold(key, FrameSeconds);
                return "held " + key;
            // Invariant culture makes "0.5" read the same in every locale.
            case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                Wait(seconds);
                return "waited " + arg + " s";
            case "show":
                return Show(arg);
            case "pref":
                return arg + ": int " + PlayerPrefs.GetInt(arg) + ", string \"" + PlayerPrefs.GetString(arg) + "\"";
            case "load":
                // An empty argument reloads the scene recorded when the mini game was entered, if
                // there is one.
                string scene = arg == "" ? GameManager.Instance.Scene_mini : arg;
                if (scene == null || !Scenes.ContainsKey(scene))
                    return "no scene to load: " + (scene ?? "the mini game was not entered");
                Load(scene);
                return "loaded " + scene;
        }
        return null;
    }
}
