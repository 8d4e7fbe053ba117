// Stand-in for UnityEngine (engine core): Resources, loading the game's files from Resources/ beside the program, written for this project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine {
    /// <summary>
    /// Reads from Path.Combine(AppContext.BaseDirectory, "Resources"): TextAsset from
    /// path.txt/.bytes/.json, prefabs (GameObject, or a component of one) from path.prefab.json,
    /// ScriptableObjects from path.asset.json, Mesh from path.obj; anything else is null.
    /// </summary>
    public static partial class Resources {
        static readonly Dictionary<(string, Type), Object> _cache = new Dictionary<(string, Type), Object>();
        static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

        public static T Load<T>(string path) where T : Object {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path) {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance) {
            var type = systemTypeInstance ?? typeof(Object);
            if (_cache.TryGetValue((path, type), out var cached) && cached) {
                return cached;
            }
            var asset = LoadUncached(path, type);
            _cache[(path, type)] = asset;
            return asset;
        }

        /// <summary>
        /// Loads read the files again; assets already handed out stay usable, as assets do for the
        /// whole life of a player process.
        /// </summary>
        internal static void ClearCache() {
            _cache.Clear();
        }

        static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        static Object LoadUncached(string path, Type type) {
            if (type == typeof(GameObject)) {
                return LoadPrefab(path);
            }
            if (typeof(Component).IsAssignableFrom(type)) {
                var prefab = (GameObject)Load(path, typeof(GameObject));
                return prefab != null ? prefab.GetComponent(type) : null;
            }
            if (typeof(ScriptableObject).IsAssignableFrom(type)) {
                return LoadAsset(path, type);
            }
            if (type == typeof(TextAsset)) {
                // Unity also makes a TextAsset from other text files in Resources, such as .xml,
                // .csv or .html. Here only these three extensions are tried, so any other file
                // gives null.
                foreach (var extension in new[] { ".txt", ".bytes", ".json" }) {
                    var file = Path.Combine(Root, path + extension);
                    if (File.Exists(file)) {
                        return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
                    }
                }
                return null;
            }
            if (type == typeof(Mesh)) {
                var file = Path.Combine(Root, path + ".obj");
                if (!File.Exists(file)) {
                    return null;
                }
                var mesh = Mesh.FromObj(File.ReadAllText(file));
                if (mesh != null) {
                    mesh.name = Path.GetFileName(path);
                }
                return mesh;
            }
            if (type == typeof(Object)) {
                // Unity's untyped Load returns whatever asset sits at the path. Here only a
                // prefab, a TextAsset and a Mesh are tried, in that order, so a ScriptableObject
                // asset is found only when its own type is asked for.
                return Load(path, typeof(GameObject)) ?? Load(path, typeof(TextAsset)) ?? Load(path, typeof(Mesh));
            }
            return null;
        }

        static Object LoadAsset(string path, Type type) {
            var file = Path.Combine(Root, path + ".asset.json");
            // Unity returns a stored asset through any base type it derives from. Here the
            // requested type itself is created and filled, so an abstract type gives null, and a
            // base type gives an instance of that base rather than the subtype the asset was made
            // from.
            if (type.IsAbstract || !File.Exists(file)) {
                return null;
            }
            var asset = (ScriptableObject)Activator.CreateInstance(type, true);
            asset.name = Path.GetFileName(path);
            _cache[(path, type)] = asset;
            SerializerRules.FillDefaults(asset);
            using (var doc = JsonDocument.Parse(File.ReadAllText(file))) {
                SerializerRules.Populate(asset, doc.RootElement, Load);
            }
            return asset;
        }

        /// <summary>An inactive template outside every scene: no messages; Instantiate clones it.</summary>
        static GameObject LoadPrefab(string path) {
            var file = Path.Combine(Root, path + ".prefab.json");
            if (!File.Exists(file)) {
                return null;
            }
            using (var doc = JsonDocument.Parse(File.ReadAllText(file))) {
                Engine.BeginTemplate();
                try {
                    var fields = new List<(Component, JsonElement)>();
                    var root = BuildNode(doc.RootElement, Path.GetFileName(path), null, fields);
                    _cache[(path, typeof(GameObject))] = root;
                    SerializerRules.ReferenceResolver resolve = (reference, type) => ResolveInPrefab(root, reference, type);
                    foreach (var (component, json) in fields) {
                        SerializerRules.Populate(component, json, resolve);
                    }
                    SerializerRules.FillPlaceholders(root);
                    return root;
                } finally {
                    Engine.EndTemplate();
                }
            }
        }

        static GameObject BuildNode(JsonElement node, string name, Transform parent, List<(Component, JsonElement)> fields) {
            if (node.TryGetProperty("name", out var nameJson) && nameJson.ValueKind == JsonValueKind.String && parent != null) {
                name = nameJson.GetString();
            }
            var go = new GameObject(name);
            if (parent != null) {
                go._transform._parent = parent;
                parent._children.Add(go._transform);
            }
            if (node.TryGetProperty("layer", out var layer)) {
                go.layer = layer.ValueKind == JsonValueKind.Number ? layer.GetInt32() : Math.Max(0, PlayerSettingsFile.LayerIndex(layer.GetString()));
            } else if (parent != null) {
                go.layer = parent._gameObject.layer;
            }
            if (node.TryGetProperty("active", out var active)) {
                go._activeSelf = active.ValueKind != JsonValueKind.False;
            }
            if (node.TryGetProperty("tag", out var tag) && tag.ValueKind == JsonValueKind.String) {
                go.tag = tag.GetString();
            }
            if (node.TryGetProperty("components", out var components)) {
                var listed = new HashSet<Component>();
                foreach (var entry in components.EnumerateArray()) {
                    var typeName = entry.GetProperty("type").GetString();
                    var type = FindType(typeName);
                    if (type == null) {
                        Console.WriteLine("[Resources] unknown component type " + typeName + " in " + name);
                        continue;
                    }
                    var component = go.GetComponent(type);
                    if (component == null || listed.Contains(component) || component.GetType() != type) {
                        component = Engine.AddComponent(go, type);
                    }
                    if (component == null) {
                        continue;
                    }
                    listed.Add(component);
                    if (entry.TryGetProperty("fields", out var values)) {
                        fields.Add((component, values));
                    }
                }
            }
            if (node.TryGetProperty("children", out var children)) {
                foreach (var child in children.EnumerateArray()) {
                    BuildNode(child, "GameObject", go._transform, fields);
                }
            }
            return go;
        }

        /// <summary>"." is the root, "A/B" a descendant; otherwise the string is a Resources path.</summary>
        static Object ResolveInPrefab(GameObject root, string reference, Type type) {
            var target = reference == "." ? root._transform : root._transform.Find(reference);
            if (target == null) {
                return Load(reference, type);
            }
            if (type == typeof(GameObject)) {
                return target._gameObject;
            }
            if (typeof(Component).IsAssignableFrom(type)) {
                return target._gameObject.GetComponent(type);
            }
            return null;
        }

        /// <summary>A Component type by simple (or full) name, from every loaded assembly.</summary>
        internal static Type FindType(string name) {
            if (_types.TryGetValue(name, out var cached)) {
                return cached;
            }
            Type found = null;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
                Type[] types;
                try {
                    types = assembly.GetTypes();
                } catch (ReflectionTypeLoadException e) {
                    types = e.Types;
                }
                foreach (var t in types) {
                    if (t == null || !typeof(Component).IsAssignableFrom(t) || (t.Name != name && t.FullName != name)) {
                        continue;
                    }
                    if (found == null || (found.Namespace != null && t.Namespace == null)) {
                        found = t;
                    }
                }
            }
            if (found != null) {
                _types[name] = found;
            }
            return found;
        }
    }
}
