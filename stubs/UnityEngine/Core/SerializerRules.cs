// Stand-in for UnityEngine (engine core): the serializer rules (which fields, defaults, copying, JSON values), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine {
    /// <summary>
    /// Unity's serializer as the stand-ins need it: a field is serialized when it is an instance
    /// field, public or [SerializeField], not readonly, of a serializable type. Used by
    /// AddComponent (fill), Instantiate (copy), Resources (JSON) and Engine.FillPlaceholders.
    /// </summary>
    internal static class SerializerRules {
        /// <summary>
        /// Past depth 7, nested serializable values are left unfilled, and the clone shares them
        /// instead of copying them. Unity's serializer allows a depth of 10.
        /// </summary>
        const int MaxDepth = 7;
        const int PlaceholderLevels = 3;
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> _fields = new Dictionary<Type, FieldInfo[]>();
        static readonly Assembly _stubs = typeof(SerializerRules).Assembly;

        static bool IsEngineBase(Type t) {
            return t == typeof(object) || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour)
                || t == typeof(MonoBehaviour) || t == typeof(Transform) || t == typeof(RectTransform)
                || t == typeof(ScriptableObject) || t == typeof(GameObject) || t == typeof(ValueType);
        }

        public static FieldInfo[] SerializedFields(Type type) {
            if (_fields.TryGetValue(type, out var cached)) {
                return cached;
            }
            var chain = new List<Type>();
            for (var t = type; t != null && !IsEngineBase(t); t = t.BaseType) {
                chain.Insert(0, t);
            }
            var result = new List<FieldInfo>();
            foreach (var t in chain) {
                foreach (var f in t.GetFields(Declared)) {
                    if (IsSerialized(f)) {
                        result.Add(f);
                    }
                }
            }
            return _fields[type] = result.ToArray();
        }

        static bool IsSerialized(FieldInfo f) {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) {
                return false;
            }
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) {
                return false;
            }
            return IsSerializableType(f.FieldType, true);
        }

        public static bool IsSerializableType(Type t, bool allowCollection) {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) {
                return true;
            }
            if (typeof(Object).IsAssignableFrom(t)) {
                return true;
            }
            if (t.IsArray) {
                return allowCollection && t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType(), false);
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
                return allowCollection && IsSerializableType(t.GetGenericArguments()[0], false);
            }
            return IsSerializableClass(t);
        }

        /// <summary>A [Serializable] class or struct (Unity's value structs included), not abstract, not an interface.</summary>
        public static bool IsSerializableClass(Type t) {
            if (t.IsInterface || t.IsAbstract || t.IsGenericTypeDefinition || t.IsPrimitive || t.IsEnum || t == typeof(string)) {
                return false;
            }
            if (typeof(Object).IsAssignableFrom(t) || typeof(Delegate).IsAssignableFrom(t)) {
                return false;
            }
            if (t.IsValueType && t.Assembly == _stubs && t.Namespace == "UnityEngine") {
                return true;
            }
            return t.IsDefined(typeof(SerializableAttribute), false) && (t.Namespace == null || !t.Namespace.StartsWith("System"));
        }

        static object NewInstance(Type t) {
            if (t.IsValueType) {
                return Activator.CreateInstance(t);
            }
            var ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(t);
        }

        // ---- fill ----

        /// <summary>Empty arrays and lists, "" strings, new [Serializable] instances, recursively.</summary>
        public static void FillDefaults(object target) {
            FillDefaults(target, 0);
        }

        static void FillDefaults(object target, int depth) {
            if (depth > MaxDepth) {
                return;
            }
            foreach (var f in SerializedFields(target.GetType())) {
                var value = f.GetValue(target);
                var filled = FillValue(value, f.FieldType, depth);
                if (!ReferenceEquals(value, filled) || f.FieldType.IsValueType) {
                    f.SetValue(target, filled);
                }
            }
        }

        static object FillValue(object value, Type type, int depth) {
            if (type == typeof(string)) {
                return value ?? "";
            }
            if (type.IsPrimitive || type.IsEnum || typeof(Object).IsAssignableFrom(type)) {
                return value;
            }
            if (type.IsArray) {
                var element = type.GetElementType();
                if (value == null) {
                    return Array.CreateInstance(element, 0);
                }
                var array = (Array)value;
                for (var i = 0; i < array.Length; i++) {
                    array.SetValue(FillValue(array.GetValue(i), element, depth + 1), i);
                }
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
                var element = type.GetGenericArguments()[0];
                if (value == null) {
                    return Activator.CreateInstance(type);
                }
                var list = (IList)value;
                for (var i = 0; i < list.Count; i++) {
                    list[i] = FillValue(list[i], element, depth + 1);
                }
                return list;
            }
            if (IsSerializableClass(type)) {
                if (depth >= MaxDepth) {
                    return value;
                }
                var instance = value ?? NewInstance(type);
                if (!(type.IsValueType && type.Assembly == _stubs)) {
                    FillDefaults(instance, depth + 1);
                }
                return instance;
            }
            return value;
        }

        /// <summary>Engine.FillPlaceholders: the fill plus blank children for null Component/GameObject fields.</summary>
        public static void FillPlaceholders(GameObject root) {
            FillTree(root, 0);
        }

        static void FillTree(GameObject go, int level) {
            foreach (var child in go._transform._children.ToArray()) {
                FillTree(child._gameObject, level);
            }
            foreach (var c in go._components.ToArray()) {
                if (!(c is MonoBehaviour)) {
                    continue;
                }
                FillDefaults(c);
                if (level < PlaceholderLevels) {
                    FillReferences(c, go, level, 0);
                }
            }
        }

        static void FillReferences(object target, GameObject owner, int level, int depth) {
            foreach (var f in SerializedFields(target.GetType())) {
                var type = f.FieldType;
                if (type == typeof(GameObject) || (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)) {
                    if (f.GetValue(target) is Object current && current) {
                        continue;
                    }
                    var child = new GameObject(f.Name);
                    child._transform.SetParent(owner._transform, false);
                    Object value;
                    if (type == typeof(GameObject)) {
                        value = child;
                    } else if (typeof(Transform).IsAssignableFrom(type)) {
                        value = child._transform;
                    } else {
                        value = Engine.AddComponent(child, type);
                    }
                    f.SetValue(target, value);
                    FillTree(child, level + 1);
                } else if (IsSerializableClass(type) && !type.IsValueType && depth < MaxDepth) {
                    var nested = f.GetValue(target);
                    if (nested != null) {
                        FillReferences(nested, owner, level, depth + 1);
                    }
                }
            }
        }

        // ---- copy (Instantiate) ----

        /// <summary>
        /// Copies the serialized fields (all fields for the stand-ins' own components), remapping
        /// references to objects of the cloned tree and deep-copying arrays, lists and [Serializable] values.
        /// </summary>
        public static void CopyFields(object from, object to, Dictionary<Object, Object> map) {
            var type = from.GetType();
            if (type.Assembly == _stubs) {
                for (var t = type; t != null && !IsEngineBase(t); t = t.BaseType) {
                    foreach (var f in t.GetFields(Declared)) {
                        if (f.IsStatic || f.IsLiteral || typeof(Delegate).IsAssignableFrom(f.FieldType)) {
                            continue;
                        }
                        f.SetValue(to, CloneValue(f.GetValue(from), map, 0));
                    }
                }
                return;
            }
            foreach (var f in SerializedFields(type)) {
                f.SetValue(to, CloneValue(f.GetValue(from), map, 0));
            }
        }

        static object CloneValue(object value, Dictionary<Object, Object> map, int depth) {
            switch (value) {
                case null:
                    return null;
                case Object o:
                    return map.TryGetValue(o, out var mapped) ? mapped : o;
                case string _:
                    return value;
                case Array array:
                    var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (var i = 0; i < array.Length; i++) {
                        copy.SetValue(CloneValue(array.GetValue(i), map, depth + 1), i);
                    }
                    return copy;
            }
            var type = value.GetType();
            if (type.IsPrimitive || type.IsEnum) {
                return value;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)value) {
                    list.Add(CloneValue(item, map, depth + 1));
                }
                return list;
            }
            if (IsSerializableClass(type) && depth < MaxDepth) {
                if (type.IsValueType && type.Assembly == _stubs) {
                    return value;
                }
                var instance = type.IsValueType ? value : NewInstance(type);
                foreach (var f in SerializedFields(type)) {
                    f.SetValue(instance, CloneValue(f.GetValue(value), map, depth + 1));
                }
                return instance;
            }
            return value;
        }

        // ---- values from outside ----

        /// <summary>Converts a value given by the host or a test to the member's type.</summary>
        public static object Coerce(object value, Type type) {
            if (value == null || type.IsInstanceOfType(value)) {
                return value;
            }
            if (type.IsArray && value is IEnumerable items) {
                var list = new List<object>();
                foreach (var item in items) {
                    list.Add(item);
                }
                var array = Array.CreateInstance(type.GetElementType(), list.Count);
                for (var i = 0; i < list.Count; i++) {
                    array.SetValue(Coerce(list[i], type.GetElementType()), i);
                }
                return array;
            }
            if (type.IsEnum) {
                return value is string s ? Enum.Parse(type, s, true) : Enum.ToObject(type, value);
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        // ---- JSON (assets, prefabs, JsonUtility) ----

        /// <summary>Resolves a string given for a UnityEngine.Object-typed member.</summary>
        public delegate Object ReferenceResolver(string path, Type type);

        /// <summary>Sets each JSON property on the field of that name, or else a public settable property.</summary>
        public static void Populate(object target, JsonElement json, ReferenceResolver resolve) {
            if (json.ValueKind != JsonValueKind.Object) {
                return;
            }
            var type = target.GetType();
            // JsonUtility writes only serialized fields and skips unknown names. Here any instance
            // field of that name is set, even a private, readonly or [NonSerialized] one. If there
            // is no such field, a public settable property is set. Any other name is logged.
            foreach (var property in json.EnumerateObject()) {
                var field = FindField(type, property.Name);
                if (field != null) {
                    field.SetValue(target, FromJson(property.Value, field.FieldType, resolve, field.GetValue(target)));
                    continue;
                }
                var member = type.GetProperty(property.Name, BindingFlags.Instance | BindingFlags.Public);
                if (member != null && member.CanWrite && member.GetIndexParameters().Length == 0) {
                    var current = member.CanRead ? member.GetValue(target) : null;
                    member.SetValue(target, FromJson(property.Value, member.PropertyType, resolve, current));
                    continue;
                }
                Console.WriteLine("[Resources] no field '" + property.Name + "' on " + type.Name);
            }
        }

        static FieldInfo FindField(Type type, string name) {
            for (var t = type; t != null && !IsEngineBase(t); t = t.BaseType) {
                var f = t.GetField(name, Declared);
                if (f != null && !f.IsStatic && !f.IsLiteral) {
                    return f;
                }
            }
            return null;
        }

        public static object FromJson(JsonElement json, Type type, ReferenceResolver resolve, object existing) {
            if (json.ValueKind == JsonValueKind.Null || json.ValueKind == JsonValueKind.Undefined) {
                if (type == typeof(string)) {
                    return "";
                }
                return type.IsValueType ? Activator.CreateInstance(type) : FillValue(null, type, 0);
            }
            if (type == typeof(string)) {
                return json.ValueKind == JsonValueKind.String ? json.GetString() : json.GetRawText();
            }
            if (type == typeof(bool)) {
                return json.ValueKind == JsonValueKind.True || (json.ValueKind == JsonValueKind.Number && json.GetDouble() != 0)
                    || (json.ValueKind == JsonValueKind.String && bool.TryParse(json.GetString(), out var b) && b);
            }
            if (type.IsEnum) {
                return json.ValueKind == JsonValueKind.String
                    ? Enum.Parse(type, json.GetString(), true)
                    : Enum.ToObject(type, json.GetInt64());
            }
            if (type.IsPrimitive) {
                var number = json.ValueKind == JsonValueKind.String
                    ? double.Parse(json.GetString(), CultureInfo.InvariantCulture)
                    : json.GetDouble();
                return Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
            }
            // JsonUtility writes object references as instance IDs. Here a reference is read only
            // from a string handed to the resolver. Any other token, or a null resolver, gives
            // null.
            if (typeof(Object).IsAssignableFrom(type)) {
                return json.ValueKind == JsonValueKind.String && resolve != null ? resolve(json.GetString(), type) : null;
            }
            if (type.IsArray) {
                var element = type.GetElementType();
                var items = ReadList(json, element, resolve);
                var array = Array.CreateInstance(element, items.Count);
                for (var i = 0; i < items.Count; i++) {
                    array.SetValue(items[i], i);
                }
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in ReadList(json, type.GetGenericArguments()[0], resolve)) {
                    list.Add(item);
                }
                return list;
            }
            var instance = existing ?? NewInstance(type);
            if (!type.IsValueType && existing == null) {
                FillDefaults(instance);
            }
            Populate(instance, json, resolve);
            return instance;
        }

        static List<object> ReadList(JsonElement json, Type element, ReferenceResolver resolve) {
            var items = new List<object>();
            if (json.ValueKind == JsonValueKind.Array) {
                foreach (var item in json.EnumerateArray()) {
                    items.Add(FromJson(item, element, resolve, null));
                }
            }
            return items;
        }
    }
}
