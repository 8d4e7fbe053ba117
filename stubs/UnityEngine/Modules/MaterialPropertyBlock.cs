// Stand-in for UnityEngine (engine core): MaterialPropertyBlock, keeping colours and floats by name, written for this project.
using System.Collections.Generic;

namespace UnityEngine {
    public sealed class MaterialPropertyBlock {
        Dictionary<string, Color> _colors = new Dictionary<string, Color>();
        Dictionary<string, float> _floats = new Dictionary<string, float>();

        public void SetColor(string name, Color value) {
            _colors[name] = value;
        }

        /// <summary>
        /// The colour set under that name, or all zeros when none was set.
        /// </summary>
        public Color GetColor(string name) {
            return _colors.TryGetValue(name, out var value) ? value : new Color(0f, 0f, 0f, 0f);
        }

        public void SetFloat(string name, float value) {
            _floats[name] = value;
        }

        public float GetFloat(string name) {
            return _floats.TryGetValue(name, out var value) ? value : 0f;
        }

        public void Clear() {
            _colors.Clear();
            _floats.Clear();
        }

        internal bool HasColor(string name) => _colors.ContainsKey(name);

        internal MaterialPropertyBlock Copy() {
            var copy = new MaterialPropertyBlock();
            copy.CopyFrom(this);
            return copy;
        }

        internal void CopyFrom(MaterialPropertyBlock other) {
            _colors = other == null ? new Dictionary<string, Color>() : new Dictionary<string, Color>(other._colors);
            _floats = other == null ? new Dictionary<string, float>() : new Dictionary<string, float>(other._floats);
        }
    }
}
