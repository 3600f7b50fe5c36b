// The start: registers the scenes and Resources entries, loads Main_Menu (or the scene named
// after --), then reads commands, one a line, and runs the engine stand-in's frames.
// --prefs FILE reads PlayerPrefs from FILE at the start and writes them back after each command.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Fills the tables that Host.Load looks scenes up in; Scenarios.Register adds its levels
    /// through Levels.Add, beside those of Levels.
    /// </summary>
    public static void Register()
    {
        Menus.Register();
        Levels.Register();
        Scenarios.Register();
    }

    public static int Main(string[] args)
    {
        // Without --iphone the platform keeps the stub's default, Android.
        if (args.Contains("--iphone")) Application.platform = RuntimePlatform.IPhonePlayer;
        int at = Array.IndexOf(args, "--prefs");
        // The prefs file is the word after --prefs; with --prefs missing or last, prefs is null
        // and nothing is read or written.
        string prefs = at >= 0 && at + 1 < args.Length ? args[at + 1] : null;
        // Only lines with exactly one '=' are read, as "key = 3"; a value that is not a whole
        // number throws here, outside the command loop's catch, so Main ends with the exception.
        if (prefs != null && File.Exists(prefs))
            foreach (string[] kv in File.ReadAllLines(prefs).Select(l => l.Split('=')).Where(kv => kv.Length == 2))
                PlayerPrefs.SetInt(kv[0].Trim(), int.Parse(kv[1].Trim()));
        Register();
        // The scene is the first argument that neither starts with -- nor is the prefs file: with
        // "--prefs p.txt City_Level_5" it is City_Level_5, and with no such argument it is
        // Main_Menu.
        Host.Load(args.Where((a, i) => !a.StartsWith("--") && (at < 0 || i != at + 1)).FirstOrDefault() ?? "Main_Menu");
        // One frame runs before the first command is read.
        Host.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped with no frame and no prefs write;
            // quit stops before either.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            if (line == "quit") break;
            // A failing command prints its message after "? " and the loop goes on; the Host.Frame
            // at the end of Command is skipped with the rest of it.
            try { Command(line); }
            catch (Exception e) { Console.WriteLine("? " + e.Message); }
            // Written after every command that ran, even one that threw, in the same "key = value"
            // form the start reads.
            if (prefs != null) File.WriteAllLines(prefs, PlayerPrefs.All().Select(p => p.Key + " = " + p.Value));
        }
        return 0;
    }

    // Runs one typed command; every command but wait, show and prefs lets one frame pass after it,
    // and a contact that starts two, so that a physics step (0.02 s) sends its first stay.
    public static void Command(string line)
    {
        // Quotes are dropped, so a quoted name with spaces still splits into words; paths are
        // joined back with single spaces, so a run of spaces inside a name becomes one.
        string[] w = line.Replace("\"", "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string verb = w[0].ToLowerInvariant();
        string[] rest = w.Skip(1).ToArray();
        switch (verb)
        {
            case "wait": Host.Run(Number(rest[0])); return;
            case "show": Show(Find(string.Join(" ", rest))); return;
            case "prefs":
                foreach (var p in PlayerPrefs.All()) Console.WriteLine(p.Key + " = " + p.Value);
                return;
            case "click":
                if (!Host.Click(Find(string.Join(" ", rest)))) Console.WriteLine("(not clickable now)");
                break;
            case "down": Host.Down(Find(string.Join(" ", rest))); break;
            case "up": Host.Up(Find(string.Join(" ", rest))); break;
            case "drag":
                // The last two words are x and y and the words before them the path: "drag
                // Canvas/Stick 10 -5" passes (10, -5) for Canvas/Stick.
                Host.Drag(Find(string.Join(" ", rest.Take(rest.Length - 2))), new Vector2(Number(rest[rest.Length - 2]), Number(rest[rest.Length - 1])));
                break;
            case "key":
                if (rest[0].ToLowerInvariant() != "escape") throw new Exception("only the escape key is known");
                Host.Key(KeyCode.Escape);
                break;
            case "pause": Host.ApplicationPause(true); break;
            case "resume": Host.ApplicationPause(false); break;
            case "collide":
                {
                    // Speed is read only from four or more words ending in two numbers, since two
                    // paths need at least two words: "collide Crate Wagon 3 0" gives Crate, Wagon
                    // and (3, 0), while "collide Crate Wagon 3" keeps all three words for the
                    // paths.
                    bool speed = rest.Length > 3 && IsNumber(rest[rest.Length - 1]) && IsNumber(rest[rest.Length - 2]);
                    GameObject[] two = Two(speed ? rest.Take(rest.Length - 2).ToArray() : rest);
                    Vector2 v = speed ? new Vector2(Number(rest[rest.Length - 2]), Number(rest[rest.Length - 1])) : new Vector2(0f, 0f);
                    Host.Collide(two[0], two[1], v);
                    Host.Frame();
                    break;
                }
            case "part": { GameObject[] two = Two(rest); Host.Part(two[0], two[1]); break; }
            case "enter": { GameObject[] two = Two(rest); Host.Enter(two[0], two[1]); Host.Frame(); break; }
            case "stay": { GameObject[] two = Two(rest); Host.Stay(two[0], two[1]); break; }
            case "exit": { GameObject[] two = Two(rest); Host.Exit(two[0], two[1]); break; }
            case "particles":
                {
                    GameObject[] two = Two(rest.Take(rest.Length - 1).ToArray());
                    // The count is cast to int, so 3.7 gives 3.
                    Host.Particles(two[0], two[1], (int)Number(rest[rest.Length - 1]));
                    break;
                }
            default: throw new Exception("unknown command " + verb);
        }
        Host.Frame();
    }

    static bool IsNumber(string s) { float f; return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f); }
    static float Number(string s) { return float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture); }

    // An object's name, then child names: Canvas/Buttons/Play; of two with one name, the shown
    // one. Null when there is none.
    public static GameObject Lookup(string path)
    {
        string[] names = path.Split('/');
        // Of roots with the name, an active one comes first; among equals OrderBy keeps the order
        // of Roots, so the first listed wins.
        GameObject at = Host.Roots.Where(g => g.name == names[0]).OrderBy(g => g.activeSelf ? 0 : 1).FirstOrDefault();
        foreach (string n in names.Skip(1))
        {
            if (at == null) return null;
            // Each later name is matched only among the direct children of the object found so
            // far.
            at = at.transform.Cast<Transform>().Select(t => t.gameObject).Where(g => g.name == n).OrderBy(g => g.activeSelf ? 0 : 1).FirstOrDefault();
        }
        return at;
    }

    static GameObject Find(string path)
    {
        GameObject go = Lookup(path);
        if (go == null) throw new Exception("no object " + path);
        return go;
    }

    // Two paths typed one after the other; names may hold spaces.
    static GameObject[] Two(string[] words)
    {
        // Split points are tried from the left and the first where both sides resolve wins: "Tower
        // Crane Crate" tries Tower against Crane Crate, then Tower Crane against Crate. Fewer than
        // two words always throw.
        for (int i = 1; i < words.Length; i++)
        {
            GameObject a = Lookup(string.Join(" ", words.Take(i))), b = Lookup(string.Join(" ", words.Skip(i)));
            if (a != null && b != null) return new[] { a, b };
        }
        throw new Exception("no two objects in " + string.Join(" ", words));
    }

    static readonly string[] shownProperties = { "enabled", "isPlaying" };

    public static void Show(GameObject go)
    {
        // "Hidden by a parent" marks an object switched on itself but off in the hierarchy.
        Console.WriteLine(go.name + (go.activeSelf ? " active" : " inactive") + (go.activeSelf && !go.activeInHierarchy ? " (hidden by a parent)" : "")
            + " position " + go.transform.position + " scale " + go.transform.localScale);
        foreach (Component c in go.GetComponents<Component>())
        {
            // Every public instance field, inherited ones included, is listed, but of the
            // properties only those named in shownProperties.
            var parts = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Format(f.GetValue(c)))
                .Concat(c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => shownProperties.Contains(p.Name))
                    .Select(p => p.Name + "=" + Format(p.GetValue(c))));
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", parts));
        }
    }

    static string Format(object v)
    {
        // The second test uses UnityEngine.Object's own ==, so an object that compares equal to
        // null prints null too.
        if (v == null || (v is UnityEngine.Object o && o == null)) return "null";
        if (v is UnityEngine.Object obj) return obj.name;
        if (v is string s) return "\"" + s + "\"";
        // Floats keep up to three decimals: 1.23456 prints 1.235, and 2 prints 2.
        if (v is float f) return f.ToString("0.###", CultureInfo.InvariantCulture);
        // Strings are caught above because a string is also IEnumerable; lists and arrays print
        // element by element through Format.
        if (v is IEnumerable list) return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
        Type t = v.GetType();
        // A struct that does not override ToString prints its fields, as {motorSpeed=0} for a
        // default JointMotor2D; primitives, enums and structs with their own ToString fall through
        // to Convert.ToString.
        if (t.IsValueType && !t.IsPrimitive && !t.IsEnum && t.GetMethod("ToString").DeclaringType == typeof(ValueType))
            return "{" + string.Join(", ", t.GetFields().Select(x => x.Name + "=" + Format(x.GetValue(v)))) + "}";
        return Convert.ToString(v, CultureInfo.InvariantCulture);
    }
}
