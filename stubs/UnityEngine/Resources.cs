// Stand-in for UnityEngine.Resources: Load(path) gives a TextAsset for a file Resources/<path>.txt,
// .json or .csv next to the running assembly, else the prefab the host registered under that path
// (EngineHost.RegisterPrefab), else null.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, TextAsset> s_Texts = new Dictionary<string, TextAsset>();

        public static Object Load(string path)
        {
            TextAsset asset;
            if (s_Texts.TryGetValue(path, out asset)) return asset;
            foreach (string ext in new[] { ".txt", ".json", ".csv" })
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                if (!File.Exists(file)) continue;
                asset = new TextAsset { text = File.ReadAllText(file) };
                asset.name = Path.GetFileName(path);
                s_Texts[path] = asset;
                return asset;
            }
            return EngineHost.FindPrefab(path);
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object o = Load(path);
            // A component type asks for that component on the prefab's root, as in Unity.
            if (o is GameObject && typeof(Component).IsAssignableFrom(systemTypeInstance)) return ((GameObject)o).GetComponent(systemTypeInstance);
            return o != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            TextAsset t = assetToUnload as TextAsset;
            if (t != null) foreach (KeyValuePair<string, TextAsset> kv in s_Texts) if (kv.Value == t) { s_Texts.Remove(kv.Key); break; }
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { progress = 1f, isDone = true }; }

        internal static void ClearCache() { s_Texts.Clear(); }
    }
}
