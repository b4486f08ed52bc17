// A plain stand-in for Unity's PlayerPrefs: kept in the file PlayerPrefs.txt in the working folder, so
// that a second run still has what the first one saved.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
    public static class PlayerPrefs {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, string> prefs;

        // Keys are kept with their type's letter first: an int and a string never share a key.
        private static Dictionary<string, string> Prefs => prefs ??= !File.Exists(FileName) ? new Dictionary<string, string>() :
            File.ReadAllLines(FileName).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]);

        public static int GetInt(string key) => Prefs.TryGetValue("i" + key, out string v) ? int.Parse(v) : 0;

        public static string GetString(string key) => Prefs.TryGetValue("s" + key, out string v) ? v : "";

        public static void SetInt(string key, int value) => Set("i" + key, value.ToString());

        public static void SetString(string key, string value) => Set("s" + key, value);

        private static void Set(string key, string value) {
            Prefs[key] = value;
            File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "\t" + p.Value));
        }
    }
}
