// Stand-in for UnityEngine (engine core): JsonUtility (FromJson into serializable types), written for this project.
using System;
using System.Collections;
using System.Text.Json;

namespace UnityEngine {
    public static class JsonUtility {
        public static T FromJson<T>(string json) {
            return (T)FromJson(json, typeof(T));
        }

        /// <summary>Like Unity: only plain [Serializable]-style classes and structs; a dictionary or an Object subtype throws.</summary>
        public static object FromJson(string json, Type type) {
            if (string.IsNullOrEmpty(json)) {
                return null;
            }
            if (typeof(Object).IsAssignableFrom(type) || typeof(IDictionary).IsAssignableFrom(type)
                || type.IsPrimitive || type == typeof(string) || type.IsArray || type.IsAbstract || type.IsInterface) {
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            }
            using (var doc = JsonDocument.Parse(json)) {
                if (doc.RootElement.ValueKind != JsonValueKind.Object) {
                    throw new ArgumentException("JSON must represent an object type.");
                }
                var instance = Activator.CreateInstance(type, true);
                SerializerRules.Populate(instance, doc.RootElement, null);
                return instance;
            }
        }
    }
}
