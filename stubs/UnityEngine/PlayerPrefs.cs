// Stand-in for Unity's PlayerPrefs: int, float and string values by key, kept in one file
// (persistentDataPath/PlayerPrefs.txt), read on first use and written by Save() and on quit.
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

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null) Load();
                return values;
            }
        }

        /// <summary>
        /// Drops the cached values, unsaved ones included, so the next access reads the file again;
        /// Unity's PlayerPrefs has no such member.
        /// </summary>
        internal static void HostReload() { values = null; }

        static void Load()
        {
            values = new Dictionary<string, object>();
            string path = FilePath;
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path, new UTF8Encoding(false)))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[1]), text = Unescape(parts[2]);
                switch (parts[0])
                {
                    case "i": values[key] = int.Parse(text, CultureInfo.InvariantCulture); break;
                    case "f": values[key] = float.Parse(text, CultureInfo.InvariantCulture); break;
                    case "s": values[key] = text; break;
                }
            }
        }

        public static void Save()
        {
            if (values == null) return;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> p in values)
            {
                string type = p.Value is int ? "i" : p.Value is float ? "f" : "s";
                string text = p.Value is float ? ((float)p.Value).ToString("R", CultureInfo.InvariantCulture)
                    : Convert.ToString(p.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(p.Key)).Append('\t').Append(Escape(text)).Append('\n');
            }
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }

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

        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void SetFloat(string key, float value) { Values[key] = value; }

        /// <summary>
        /// Only the overload with a default exists here; Unity also has GetInt(key), which returns
        /// 0 for a missing key.
        /// </summary>
        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
    }
}
