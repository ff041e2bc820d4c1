// Stand-in for UnityEngine.PlayerPrefs: a dictionary kept in a plain text file, playerprefs.txt in
// the working folder (or the path in the GAME_PREFS environment variable). One line a key:
// KEY<TAB>int|float|string<TAB>value (in a string, \\ \t \n stand for a backslash, tab, newline).
// Loaded on first use, saved on each change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_Values;

        internal static string FilePath
        {
            get { string p = Environment.GetEnvironmentVariable("GAME_PREFS"); return string.IsNullOrEmpty(p) ? "playerprefs.txt" : p; }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, object>();
                // A missing file gives no keys, and a line with fewer than three tab-separated
                // fields is skipped; a number that fails to parse makes whichever PlayerPrefs call
                // comes first throw FormatException, which Unity's reads never do.
                if (!File.Exists(FilePath)) return s_Values;
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length < 3) continue;
                    if (parts[1] == "int") s_Values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                    else if (parts[1] == "float") s_Values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
                    else s_Values[parts[0]] = Unescape(parts[2]);
                }
                return s_Values;
            }
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            object v;
            return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }

        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void SetFloat(string key, float value) { Values[key] = value; Save(); }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }

        /// <summary>
        /// Each Set call comes here and rewrites the whole file from the dictionary, where Unity
        /// writes to disk only on Save or when the application quits.
        /// </summary>
        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                if (kv.Value is int) sb.Append(kv.Key).Append("\tint\t").Append(((int)kv.Value).ToString(CultureInfo.InvariantCulture));
                else if (kv.Value is float) sb.Append(kv.Key).Append("\tfloat\t").Append(((float)kv.Value).ToString("R", CultureInfo.InvariantCulture));
                else sb.Append(kv.Key).Append("\tstring\t").Append(Escape((string)kv.Value));
                sb.Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString());
        }

        // Forgets what was read; the next use reads the file again (EngineHost.Reset).
        internal static void Reload() { s_Values = null; }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
