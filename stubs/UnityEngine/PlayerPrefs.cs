// A stand-in for the Unity engine: preferences kept in memory, saved to a file that the next start reads.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static readonly Dictionary<string, string> values = File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static string GetString(string key) => values.TryGetValue(key, out var value) ? value : "";

        public static void SetString(string key, string value) => values[key] = value;

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void DeleteAll() => values.Clear();

        public static void Save() => File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
    }
}
