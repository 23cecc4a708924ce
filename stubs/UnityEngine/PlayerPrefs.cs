/*
 * Stand-in for Unity's PlayerPrefs (Unity is not here): int and string values kept in a JSON file
 * whose path the start sets (Path; none keeps them in memory only). Every change is saved at once.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string path;
        static SortedDictionary<string, JsonElement> values = new SortedDictionary<string, JsonElement>();

        /// <summary>
        /// Not in Unity's PlayerPrefs: setting the path drops every value held in memory and loads
        /// the file's values instead, or none when the path is null or no file is there.
        /// </summary>
        public static string Path
        {
            get => path;
            set
            {
                path = value;
                values = path != null && File.Exists(path)
                    ? JsonSerializer.Deserialize<SortedDictionary<string, JsonElement>>(File.ReadAllText(path))
                    : new SortedDictionary<string, JsonElement>();
            }
        }

        public static IEnumerable<KeyValuePair<string, JsonElement>> All => values;

        static void Set(string key, object value)
        {
            values[key] = JsonSerializer.SerializeToElement(value);
            if (path != null) File.WriteAllText(path, JsonSerializer.Serialize(values));
        }

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static int GetInt(string key, int defaultValue = 0) =>
            values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : defaultValue;
        public static string GetString(string key, string defaultValue = "") =>
            values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) { if (values.Remove(key) && path != null) Save(); }
        public static void DeleteAll() { values.Clear(); if (path != null) Save(); }
        public static void Save() { if (path != null) File.WriteAllText(path, JsonSerializer.Serialize(values)); }
    }
}
