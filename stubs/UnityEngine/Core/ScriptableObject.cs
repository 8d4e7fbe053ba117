// Stand-in for UnityEngine (engine core): ScriptableObject and TextAsset, written for this project.
using System;
using System.Text;

namespace UnityEngine {
    public partial class ScriptableObject : Object {
        public static T CreateInstance<T>() where T : ScriptableObject {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type) {
            var asset = (ScriptableObject)Activator.CreateInstance(type, true);
            SerializerRules.FillDefaults(asset);
            return asset;
        }
    }

    public partial class TextAsset : Object {
        readonly string _text;

        public TextAsset() : this("") {
        }

        public TextAsset(string text) {
            _text = text ?? "";
        }

        public string text => _text;
        /// <summary>
        /// The bytes here are the text re-encoded as UTF-8, whereas Unity returns the asset's raw
        /// file bytes.
        /// </summary>
        public byte[] bytes => Encoding.UTF8.GetBytes(_text);

        public override string ToString() => _text;
    }
}
