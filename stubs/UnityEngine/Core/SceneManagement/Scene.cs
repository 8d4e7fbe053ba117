// Stand-in for UnityEngine.SceneManagement: Scene and LoadSceneMode, written for this project.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {
    public enum LoadSceneMode {
        Single = 0,
        Additive = 1
    }

    public struct Scene {
        internal readonly SceneData _data;

        internal Scene(SceneData data) {
            _data = data;
        }

        public int buildIndex => _data != null ? _data.BuildIndex : -1;
        public string name => _data != null ? _data.Name : null;
        public bool isLoaded => _data != null && _data.Loaded;
        public int handle => _data != null ? _data.Handle : 0;
        public int rootCount => GetRootGameObjects().Length;

        public bool IsValid() => _data != null;

        /// <summary>
        /// A default, invalid scene gives an empty array in this stub, whereas Unity throws an
        /// ArgumentException for a scene that is not valid.
        /// </summary>
        public GameObject[] GetRootGameObjects() {
            var result = new List<GameObject>();
            if (_data != null) {
                Engine.CollectRoots(_data, result);
            }
            return result.ToArray();
        }

        public static bool operator ==(Scene a, Scene b) => ReferenceEquals(a._data, b._data);
        public static bool operator !=(Scene a, Scene b) => !ReferenceEquals(a._data, b._data);
        public override bool Equals(object obj) => obj is Scene other && this == other;
        public override int GetHashCode() => handle;
        public override string ToString() => name ?? "(invalid scene)";
    }
}
