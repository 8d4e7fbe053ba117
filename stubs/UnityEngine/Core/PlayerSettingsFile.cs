// Stand-in for UnityEngine (engine core): the player settings (PlayerSettings.json beside the program), written for this project.
using System;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
    /// <summary>
    /// Reads PlayerSettings.json from AppContext.BaseDirectory once: company, product, identifier,
    /// version and the layer names (layer number = index).
    /// </summary>
    internal static class PlayerSettingsFile {
        static bool _loaded;
        static string _companyName = "";
        static string _productName = "";
        static string _identifier = "";
        static string _version = "";
        static string[] _layers = new string[0];

        public static string CompanyName { get { Load(); return _companyName; } }
        public static string ProductName { get { Load(); return _productName; } }
        public static string Identifier { get { Load(); return _identifier; } }
        public static string Version { get { Load(); return _version; } }
        public static string[] Layers { get { Load(); return _layers; } }

        /// <summary>Index of the named layer, or -1.</summary>
        public static int LayerIndex(string name) {
            var layers = Layers;
            for (var i = 0; i < layers.Length; i++) {
                if (!string.IsNullOrEmpty(layers[i]) && layers[i] == name) {
                    return i;
                }
            }
            return -1;
        }

        static void Load() {
            if (_loaded) {
                return;
            }
            _loaded = true;
            var path = Path.Combine(AppContext.BaseDirectory, "PlayerSettings.json");
            if (!File.Exists(path)) {
                return;
            }
            using (var doc = JsonDocument.Parse(File.ReadAllText(path))) {
                var root = doc.RootElement;
                _companyName = Read(root, "companyName");
                _productName = Read(root, "productName");
                _identifier = Read(root, "identifier");
                _version = Read(root, "version");
                if (root.TryGetProperty("layers", out var layers) && layers.ValueKind == JsonValueKind.Array) {
                    // The layer count is whatever length the file's array has, not Unity's fixed
                    // 32 layers, and built-in names such as Default exist only if the file lists
                    // them.
                    _layers = new string[layers.GetArrayLength()];
                    var i = 0;
                    foreach (var layer in layers.EnumerateArray()) {
                        _layers[i++] = layer.GetString() ?? "";
                    }
                }
            }
        }

        static string Read(JsonElement root, string name) {
            return root.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() : "";
        }
    }
}
