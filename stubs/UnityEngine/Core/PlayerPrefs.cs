// Stand-in for UnityEngine (engine core): PlayerPrefs, kept in PlayerPrefs.json under Application.persistentDataPath, written for this project.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
    /// <summary>
    /// Read at first use after Engine.Reset, written on every change. With no persistentDataPath
    /// the values are only kept in memory.
    /// </summary>
    public static class PlayerPrefs {
        static Dictionary<string, object> _values;

        static string FilePath => string.IsNullOrEmpty(Application.persistentDataPath)
            ? null
            : Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        internal static void Reset() {
            _values = null;
        }

        static Dictionary<string, object> Values {
            get {
                if (_values == null) {
                    _values = new Dictionary<string, object>();
                    var file = FilePath;
                    if (file != null && File.Exists(file)) {
                        using (var doc = JsonDocument.Parse(File.ReadAllText(file))) {
                            foreach (var entry in doc.RootElement.EnumerateObject()) {
                                foreach (var typed in entry.Value.EnumerateObject()) {
                                    switch (typed.Name) {
                                        case "int":
                                            _values[entry.Name] = typed.Value.GetInt32();
                                            break;
                                        case "float":
                                            _values[entry.Name] = (float)typed.Value.GetDouble();
                                            break;
                                        case "string":
                                            _values[entry.Name] = typed.Value.GetString();
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                return _values;
            }
        }

        static void Write() {
            var file = FilePath;
            if (file == null) {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var data = new Dictionary<string, Dictionary<string, object>>();
            foreach (var pair in Values) {
                var kind = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                data[pair.Key] = new Dictionary<string, object> { { kind, pair.Value } };
            }
            File.WriteAllText(file, JsonSerializer.Serialize(data, new JsonSerializerOptions { WriteIndented = true }));
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public static void SetInt(string key, int value) {
            Values[key] = value;
            Write();
        }

        public static void SetFloat(string key, float value) {
            Values[key] = value;
            Write();
        }

        public static void SetString(string key, string value) {
            Values[key] = value ?? "";
            Write();
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteKey(string key) {
            Values.Remove(key);
            Write();
        }

        public static void DeleteAll() {
            Values.Clear();
            Write();
        }

        /// <summary>
        /// Save only rewrites the file, because every Set and Delete call has already written it;
        /// in Unity, changes reach disk on Save or when the application quits.
        /// </summary>
        public static void Save() {
            Write();
        }
    }
}
