// Stand-in for the Unity engine's platform classes (PlayerPrefs, Screen, Input, SystemInfo,
// QualitySettings, LayerMask, Random), written for this project. PlayerPrefs persist to
// PlayerPrefs.txt in Application.persistentDataPath; the host sets the touch count and UICamera
// presses the mouse button for a drag.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        static readonly object gate = new object();
        static Dictionary<string, object> prefs; // string, int or float; null until first access
        static string loadedFrom; // the file prefs were read from: another data folder reads its own

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static bool HasKey(string key) { lock (gate) return Prefs.ContainsKey(key); }
        public static void Save() { lock (gate) Write(); }

        // A value stored with another type reads as the default, as in Unity.
        static T Get<T>(string key, T defaultValue)
        {
            lock (gate)
            {
                object v;
                return Prefs.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
            }
        }

        static void Set(string key, object value) { lock (gate) { Prefs[key] = value; Write(); } }

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        // One line per key: type letter (s, i, f), tab, escaped key, tab, escaped value.
        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs != null && loadedFrom == FilePath) return prefs;
                prefs = new Dictionary<string, object>();
                loadedFrom = FilePath;
                if (!File.Exists(FilePath)) return prefs;
                foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                {
                    string[] p = line.Split('\t');
                    if (p.Length != 3) continue;
                    string key = Unescape(p[1]), val = Unescape(p[2]);
                    if (p[0] == "i") prefs[key] = int.Parse(val, CultureInfo.InvariantCulture);
                    else if (p[0] == "f") prefs[key] = float.Parse(val, CultureInfo.InvariantCulture);
                    else prefs[key] = val;
                }
                return prefs;
            }
        }

        static void Write()
        {
            var sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Prefs)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string val = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(val)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    c = n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }

    public class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    /// <summary>The touch count is set by the host, mouse button 0 by UICamera's drag.</summary>
    public class Input
    {
        static readonly bool[] mouse = new bool[3];
        public static int touchCount { get; set; }
        public static bool GetMouseButton(int button) { return button >= 0 && button < mouse.Length && mouse[button]; }
        internal static void SetMouseButton(int button, bool down) { mouse[button] = down; }
    }

    public class SystemInfo
    {
        public static string deviceModel { get { return "Stand-in Android Phone"; } }
        public static int systemMemorySize { get { return 2048; } }
    }

    public class QualitySettings
    {
        public static int antiAliasing { get; set; }
    }

    public struct LayerMask
    {
        public static int NameToLayer(string layerName)
        {
            return layerName == "Default" ? 0 : layerName == "UI" ? 5 : -1;
        }
    }

    public class Random
    {
        static readonly System.Random rng = new System.Random();

        /// <summary>A float in [min, max).</summary>
        public static float Range(float min, float max) { lock (rng) return min + (float)rng.NextDouble() * (max - min); }

        /// <summary>An int in [min, max) (max excluded); min when the range is empty.</summary>
        public static int Range(int min, int max) { lock (rng) return max > min ? rng.Next(min, max) : min; }

        [Obsolete("Use Random.Range instead")]
        public static float RandomRange(float min, float max) { return Range(min, max); }
    }
}
