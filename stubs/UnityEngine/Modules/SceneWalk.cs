// Stand-in for UnityEngine (modules): a walk over the active loaded objects, shared by Camera.main and Physics, written for this project.
using System.Collections.Generic;

namespace UnityEngine {
    internal static class SceneWalk {
        /// <summary>
        /// Every active GameObject of the loaded scenes and DontDestroyOnLoad, depth first in tree order.
        /// </summary>
        public static IEnumerable<GameObject> ActiveObjects() {
            foreach (var root in Engine.AllRootObjects()) {
                foreach (var o in Walk(root.transform)) {
                    yield return o;
                }
            }
        }

        static IEnumerable<GameObject> Walk(Transform t) {
            if (!t.gameObject.activeSelf) {
                yield break;
            }
            yield return t.gameObject;
            for (var i = 0; i < t.childCount; i++) {
                foreach (var o in Walk(t.GetChild(i))) {
                    yield return o;
                }
            }
        }
    }
}
