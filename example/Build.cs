// Helpers for the scene tables, and the build rule for inspector references (DESIGN.md, "The
// host's part"): after a scene's objects are created, each still-empty public or [SerializeField]
// reference field of a game script gets what a scene would have given it.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Build
{
    const int MaxDepth = 4;

    // NGUI's stand-ins: their fields are resolved by the stand-ins themselves, never wired.
    static readonly HashSet<string> NguiStubs = new HashSet<string> {
        "EventDelegate", "NGUITools", "SpringPanel", "TweenColor", "TweenScale", "UIBasicSprite", "UIButton",
        "UIButtonColor", "UICamera", "UIDragScrollView", "UIEventListener", "UIGrid", "UILabel", "UIPanel",
        "UIProgressBar", "UIRect", "UIScrollBar", "UIScrollView", "UISprite", "UITexture", "UITweener", "UIWidget",
    };

    public static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        if (!active) go.SetActive(false);
        return go;
    }

    public static T Add<T>(GameObject go) where T : Component
    {
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    public static T Child<T>(Transform parent, string name) where T : Component
    {
        return Add<T>(Obj(name, parent));
    }

    /// <summary>
    /// A prefab at a Resources path: fill builds its objects under the root, the build rule wires
    /// them (within the prefab), and Resources.Load(path) returns it.
    /// </summary>
    public static GameObject Prefab(string path, Action<GameObject> fill)
    {
        GameObject root = Inert(path.Substring(path.LastIndexOf('/') + 1), fill);
        EngineHost.RegisterPrefab(path, root);
        return root;
    }

    /// <summary>A prefab that a scene references directly (not loaded from Resources), wired within itself.</summary>
    public static GameObject Inert(string name, Action<GameObject> fill)
    {
        return EngineHost.BuildPrefab(() =>
        {
            GameObject go = Obj(name);
            fill(go);
            Wire(new[] { go }, new[] { go });
            return go;
        });
    }

    /// <summary>A script of the game (declared in src), not a stand-in's.</summary>
    public static bool IsGameType(Type t)
    {
        return t.Assembly == typeof(GameData).Assembly && !(t.Namespace ?? "").StartsWith("UnityEngine") && !NguiStubs.Contains(t.Name)
            && typeof(MonoBehaviour).IsAssignableFrom(t);
    }

    /// <summary>
    /// The build rule: fills the empty reference fields of the game scripts under roots; a game
    /// script already held somewhere under scope is reused.
    /// </summary>
    public static void Wire(IEnumerable<GameObject> roots, IEnumerable<GameObject> scope)
    {
        List<GameObject> scopeList = new List<GameObject>(scope);
        foreach (GameObject root in new List<GameObject>(roots))
            foreach (GameObject go in All(root))
                foreach (Component c in go.GetComponents<Component>())
                    WireComponent(c, scopeList, 0);
    }

    /// <summary>The object and all its children, depth first.</summary>
    public static List<GameObject> All(GameObject root)
    {
        List<GameObject> list = new List<GameObject>();
        Collect(root.transform, list);
        return list;
    }

    static void Collect(Transform t, List<GameObject> list)
    {
        list.Add(t.gameObject);
        for (int i = 0; i < t.childCount; i++) Collect(t.GetChild(i), list);
    }

    static void WireComponent(Component c, List<GameObject> scope, int depth)
    {
        if (!IsGameType(c.GetType())) return;
        for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (f.IsInitOnly || f.IsNotSerialized || f.IsDefined(typeof(HideInInspector), false)) continue;
                if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                Type ft = f.FieldType;
                if (!typeof(GameObject).IsAssignableFrom(ft) && !typeof(Component).IsAssignableFrom(ft)) continue;
                if (ft.IsAbstract || (UnityEngine.Object)f.GetValue(c) != null) continue;
                f.SetValue(c, Fill(c.transform, f.Name, ft, scope, depth));
            }
    }

    static object Fill(Transform owner, string name, Type ft, List<GameObject> scope, int depth)
    {
        if (IsGameType(ft))
            foreach (GameObject root in scope)
                foreach (GameObject go in All(root))
                {
                    Component held = go.GetComponent(ft);
                    if (held != null) return held;
                }
        if (depth >= MaxDepth) return null;
        GameObject child = Obj(name, owner);
        if (ft == typeof(GameObject)) return child;
        if (ft == typeof(Transform)) return child.transform;
        Component added = child.AddComponent(ft);
        foreach (Component c in child.GetComponents<Component>()) WireComponent(c, scope, depth + 1);
        return added;
    }
}
