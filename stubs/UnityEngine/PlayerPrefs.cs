// Engine stand-in: Unity's PlayerPrefs, kept in the file prefs.txt of the data folder and written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string FilePath
        {
            get { return Path.Combine(Application.dataFolder, "prefs.txt"); }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                    Load();
                return values;
            }
        }

        static void Load()
        {
            values = new Dictionary<string, object>();
            if (!File.Exists(FilePath))
                return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3)
                    continue;
                string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
                if (p[0] == "i")
                    values[key] = int.Parse(v, CultureInfo.InvariantCulture);
                else if (p[0] == "f")
                    values[key] = float.Parse(v, CultureInfo.InvariantCulture);
                else
                    values[key] = v;
            }
        }

        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                sb.Append(type).Append('\t').Append(Uri.EscapeDataString(kv.Key)).Append('\t')
                  .Append(Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString());
        }

        static T Get<T>(string key, T defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            // Unlike Unity, which keeps a change in memory until Save is called or the application
            // quits, every Set here rewrites the whole file at once.
            Save();
        }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }
    }
}
