// Stand-in for UnityEngine (engine core): Material, keeping float properties by name, written for this project.
using System.Collections.Generic;

namespace UnityEngine {
    public class Material : Object {
        // Replaced, never changed in place, so a memberwise clone (Instantiate) does not share changes.
        Dictionary<string, float> _floats = new Dictionary<string, float>();

        internal Material() {
        }

        public void SetFloat(string name, float value) {
            _floats = new Dictionary<string, float>(_floats) { [name] = value };
        }

        public float GetFloat(string name) {
            return _floats.TryGetValue(name, out var value) ? value : 0f;
        }
    }
}
