// Stand-in for the Unity engine: PlayerPrefs kept in memory and in the text file EngineHost.PlayerPrefsPath (key<TAB>type<TAB>value).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        /// <summary>
        /// Each setter rewrites the whole file at once, unlike Unity, which writes to disk only on
        /// Save or on quit.
        /// </summary>
        public static void SetInt(string key, int value) { prefs[key] = value; Save(); }
        public static void SetFloat(string key, float value) { prefs[key] = value; Save(); }
        public static void SetString(string key, string value) { prefs[key] = value; Save(); }
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { prefs.Remove(key); Save(); }
        public static void DeleteAll() { prefs.Clear(); Save(); }
        /// <summary>
        /// With no path set, nothing is written and keys live only in memory.
        /// </summary>
        public static void Save()
        {
            var path = EngineHost.PlayerPrefsPath;
            if (string.IsNullOrEmpty(path)) return;
            File.WriteAllLines(path, prefs.Select(p => Esc(p.Key) + "\t" + (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" +
                Esc(p.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : p.Value.ToString())));
        }
        internal static void Read()
        {
            prefs.Clear();
            var path = EngineHost.PlayerPrefsPath;
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return;
            foreach (var l in File.ReadAllLines(path))
            {
                var p = l.Split('\t');
                if (p.Length != 3) continue;
                string k = Un(p[0]), v = Un(p[2]);
                prefs[k] = p[1] == "i" ? int.Parse(v) : p[1] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
            }
        }
        static string Esc(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
        static string Un(string s) { return s.Replace("\\\\", "\u0001").Replace("\\t", "\t").Replace("\\n", "\n").Replace("\u0001", "\\"); }
    }
}
