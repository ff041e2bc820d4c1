// The host: runs the commands of DESIGN.md ("The host's part") against the stand-in engine, with
// the scenes and prefabs of SceneTable. With no command it starts the game: the Loading scene runs
// until Main is up, then the screen is printed. With commands, the start runs first, as the game
// always begins at Loading. An unknown command or path ends the run with exit code 2.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Host
{
    const int StartFrameLimit = 5000;

    // Command name → its number of arguments (show takes an optional PATH).
    static readonly Dictionary<string, int> Commands = new Dictionary<string, int> {
        { "scene", 1 }, { "frames", 1 }, { "seconds", 1 }, { "click", 1 }, { "press", 1 }, { "release", 1 },
        { "drag", 3 }, { "swipe", 4 }, { "tilt", 1 }, { "key", 1 }, { "trigger", 2 }, { "leave", 2 }, { "collide", 3 },
        { "show", 0 }, { "prefs", 0 },
    };

    // The objects held down by press until their release; a drag on one of them keeps it down.
    static readonly HashSet<GameObject> Pressed = new HashSet<GameObject>();

    public static int Run(IList<string> commands, TextWriter output, TextWriter error = null)
    {
        Pressed.Clear();
        error = error ?? Console.Error;
        EngineHost.SceneBuilder = SceneTable.BuildScene;
        SceneTable.RegisterPrefabs();
        int reported = EngineHost.Exceptions.Count;

        List<string[]> parsed;
        string why = Parse(commands, out parsed);
        if (why != null) { error.WriteLine(why); return 2; }

        {
            bool started = Start(output);
            reported = ReportExceptions(error, reported);
            if (!started) { error.WriteLine("the start did not reach scene " + SceneLoadingManage.Main + " in " + StartFrameLimit + " frames"); return 1; }
            if (parsed.Count == 0) Show.Print(output, null);
        }
        foreach (string[] command in parsed)
        {
            why = Execute(command, output);
            reported = ReportExceptions(error, reported);
            if (why != null) { error.WriteLine(string.Join(" ", command) + ": " + why); return 2; }
            if (EngineHost.QuitRequested) { output.WriteLine("(the game quit)"); return 0; }
        }
        return 0;
    }

    // The game's start: the Loading scene fills its bar and loads Main. Prints the bar's "NN%" label
    // whenever it changes; then one more frame so that Main's scripts start.
    static bool Start(TextWriter output)
    {
        UILoading.LoadScene(SceneLoadingManage.Main);
        string last = null;
        for (int i = 0; i < StartFrameLimit && Application.loadedLevelName != SceneLoadingManage.Main; i++)
        {
            // The label is read after the frame even when that frame's load destroyed it (100%).
            UILabel label = UILoading.Instance != null ? UILoading.Instance.loadingInfo : null;
            EngineHost.Frame();
            if ((object)label == null || label.text == last) continue;
            last = label.text;
            output.WriteLine("loading " + last);
        }
        if (Application.loadedLevelName != SceneLoadingManage.Main) return false;
        EngineHost.Frame();
        return true;
    }

    // Arguments or lines may each hold one command or several: the words are read in order, each
    // command taking its arguments after it.
    static string Parse(IList<string> lines, out List<string[]> parsed)
    {
        parsed = new List<string[]>();
        List<string> words = new List<string>();
        foreach (string line in lines)
            words.AddRange(line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        for (int i = 0; i < words.Count; )
        {
            int count;
            if (!Commands.TryGetValue(words[i], out count)) return "unknown command '" + words[i] + "'";
            if (words[i] == "show" && i + 1 < words.Count && !Commands.ContainsKey(words[i + 1])) count = 1;
            if (i + count >= words.Count)
                return words[i] + ": needs " + count + " argument(s)";
            parsed.Add(words.GetRange(i, count + 1).ToArray());
            i += count + 1;
        }
        return null;
    }

    // Runs one command; returns why it failed, or null.
    static string Execute(string[] c, TextWriter output)
    {
        GameObject a = null, b = null;
        string why = null;
        switch (c[0])
        {
            case "scene":
                if (!SceneTable.Scenes.ContainsKey(c[1])) return "unknown scene '" + c[1] + "' (known: " + string.Join(", ", SceneTable.Scenes.Keys) + ")";
                Application.LoadLevel(c[1]);
                Frames(1);
                return null;
            case "frames":
            case "seconds":
                float n;
                if (!float.TryParse(c[1], NumberStyles.Float, CultureInfo.InvariantCulture, out n) || n < 0) return "'" + c[1] + "' is not a number";
                Frames(c[0] == "frames" ? (int)n : (int)Math.Round(n / Time.fixedDeltaTime));
                return null;
            case "click":
            case "press":
            case "release":
                if ((a = Find(c[1], out why)) == null) return why;
                if (c[0] == "click") UICamera.Click(a);
                else UICamera.Press(a, c[0] == "press");
                if (c[0] == "press") Pressed.Add(a);
                if (c[0] == "release") Pressed.Remove(a);
                Frames(1);
                return null;
            case "drag":
                float dx, dy;
                if ((a = Find(c[1], out why)) == null) return why;
                if (!Number(c[2], out dx) || !Number(c[3], out dy)) return "DX and DY must be numbers";
                bool held = Pressed.Contains(a);
                if (!held) { UICamera.Press(a, true); Frames(1); }
                UICamera.Drag(a, new Vector2(dx, dy));
                Frames(1);
                if (!held) { UICamera.Press(a, false); Frames(1); }
                return null;
            case "swipe":
                float x1, y1, x2, y2;
                if (!Number(c[1], out x1) || !Number(c[2], out y1) || !Number(c[3], out x2) || !Number(c[4], out y2)) return "X1 Y1 X2 Y2 must be numbers";
                Swipe(new Vector2(x1, y1), new Vector2(x2, y2));
                return null;
            case "tilt":
                float x;
                if (!Number(c[1], out x)) return "'" + c[1] + "' is not a number";
                Input.SetAcceleration(new Vector3(x, Input.acceleration.y, Input.acceleration.z));
                return null;
            case "key":
                KeyCode key;
                if (int.TryParse(c[1], out _) || !Enum.TryParse(c[1], true, out key)) return "unknown key '" + c[1] + "'";
                Input.SetKeyDown(key);
                Frames(1);
                Input.SetKeyUp(key);
                return null;
            case "trigger":
            case "leave":
            case "collide":
                if ((a = Find(c[1], out why)) == null || (b = Find(c[2], out why)) == null) return why;
                if (c[0] != "collide") EngineHost.SendTrigger(a, b, c[0] == "trigger");
                else
                {
                    float speed;
                    if (!Number(c[3], out speed)) return "'" + c[3] + "' is not a number";
                    EngineHost.SendCollision(a, b, speed);
                }
                Frames(1);
                return null;
            case "show":
                if (c.Length > 1 && (a = Find(c[1], out why)) == null) return why;
                Show.Print(output, a);
                return null;
            case "prefs":
                if (File.Exists(EngineHost.PrefsPath)) output.Write(File.ReadAllText(EngineHost.PrefsPath));
                return null;
        }
        return "unknown command";
    }

    static bool Number(string s, out float value)
    {
        return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++) EngineHost.Frame();
    }

    // A finger down at from, moving to to over four frames, lifted on the fifth.
    static void Swipe(Vector2 from, Vector2 to)
    {
        const int steps = 4;
        Vector2 last = from;
        for (int i = 0; i <= steps + 1; i++)
        {
            Vector2 at = i == 0 ? from : Vector2.Lerp(from, to, Math.Min(i, steps) / (float)steps);
            TouchPhase phase = i == 0 ? TouchPhase.Began : i > steps ? TouchPhase.Ended : TouchPhase.Moved;
            Input.SetTouches(new Touch { fingerId = 0, position = at, deltaPosition = at - last, phase = phase });
            last = at;
            Frames(1);
        }
    }

    /// <summary>
    /// A PATH: names joined by '/', the first a root's name or a name unique in the scene, each next
    /// one a child's. Active objects are preferred to inactive ones of the same name.
    /// </summary>
    public static GameObject Find(string path, out string why)
    {
        why = null;
        string[] names = path.Split('/');
        List<GameObject> all = new List<GameObject>();
        foreach (GameObject root in EngineHost.Roots(true)) all.AddRange(Build.All(root));
        List<GameObject> found = new List<GameObject>();
        int nth;
        string name = Nth(names[0], out nth);
        foreach (GameObject go in EngineHost.Roots(true)) if (go.name == name) found.Add(go);
        if (found.Count == 0) foreach (GameObject go in all) if (go.name == name) found.Add(go);
        GameObject current = Pick(found, name, nth, ref why);
        for (int i = 1; current != null && i < names.Length; i++)
        {
            found.Clear();
            name = Nth(names[i], out nth);
            for (int k = 0; k < current.transform.childCount; k++)
                if (current.transform.GetChild(k).name == name) found.Add(current.transform.GetChild(k).gameObject);
            current = Pick(found, name, nth, ref why);
        }
        if (current == null) why = "no object '" + path + "'" + (why != null ? " (" + why + ")" : "");
        return current;
    }

    // NAME#N: the Nth (from 1) of the objects that share NAME.
    static string Nth(string name, out int nth)
    {
        int hash = name.LastIndexOf('#');
        if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth)) return name.Substring(0, hash);
        nth = 0;
        return name;
    }

    static GameObject Pick(List<GameObject> found, string name, int nth, ref string why)
    {
        List<GameObject> active = found.FindAll(go => go.activeInHierarchy);
        List<GameObject> pool = active.Count > 0 ? active : found;
        if (nth > 0) return nth <= pool.Count ? pool[nth - 1] : null;
        if (pool.Count == 1) return pool[0];
        if (pool.Count > 1) why = "'" + name + "' is not unique (NAME#N picks one): " + string.Join(", ", pool.ConvertAll(PathOf));
        return null;
    }

    public static string PathOf(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
        return path;
    }

    static int ReportExceptions(TextWriter error, int reported)
    {
        for (; reported < EngineHost.Exceptions.Count; reported++)
        {
            Exception e = EngineHost.Exceptions[reported];
            // The first frame in the game's own code says where.
            string at = "";
            foreach (string line in (e.StackTrace ?? "").Split('\n'))
                if (line.Trim().Length > 0 && !line.Trim().StartsWith("at System.")) { at = " " + line.Trim(); break; }
            error.WriteLine("exception: " + e.GetType().Name + ": " + e.Message + at);
        }
        return reported;
    }
}
