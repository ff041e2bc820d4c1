// The scene and prefab table: which scripts sit on which objects, per scene name and per Resources
// path. A scene file (Scenes/NAME.cs) adds one method `static void BuildNAME()` to this partial class
// and one line to Scenes; a prefab set adds one method to Prefabs, which registers its prefabs with
// Build.Prefab(path, …).
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class SceneTable
{
    public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> {
        { "Loading", BuildLoading },
        { "Main", BuildMain },
        { "City", BuildCity }, { "Seaport", BuildSeaport }, { "Mountain", BuildMountain },
    };

    // Called once per engine reset (Host.Run).
    public static readonly List<Action> Prefabs = new List<Action> {
        RegisterPlayerCars,
        RegisterAICars,
        RegisterShowCars, RegisterMainUI,
        RegisterTutorial,
    };

    /// <summary>EngineHost.SceneBuilder: builds the scene's objects, then wires them by the build rule.</summary>
    public static bool BuildScene(string name)
    {
        Action build;
        if (!Scenes.TryGetValue(name, out build)) return false;
        HashSet<GameObject> before = new HashSet<GameObject>(EngineHost.Roots(true));
        build();
        List<GameObject> added = new List<GameObject>();
        foreach (GameObject go in EngineHost.Roots(true)) if (!before.Contains(go)) added.Add(go);
        Build.Wire(added, EngineHost.Roots(true));
        return true;
    }

    // The NGUI root of a scene with its UI camera; returns the camera.
    static Camera UIRoot()
    {
        GameObject camera = Build.Obj("Camera", Build.Obj("UI Root").transform);
        Camera ui = Build.Add<Camera>(camera);
        Build.Add<UICamera>(camera);
        return ui;
    }

    public static void RegisterPrefabs()
    {
        foreach (Action register in Prefabs) register();
    }
}
