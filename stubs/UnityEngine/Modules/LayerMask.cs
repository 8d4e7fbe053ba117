// Stand-in for UnityEngine (engine core): LayerMask, from the layer names in PlayerSettings.json, written for this project.
namespace UnityEngine {
    public struct LayerMask {
        public static int GetMask(params string[] layerNames) {
            var mask = 0;
            foreach (var name in layerNames) {
                var layer = NameToLayer(name);
                if (layer >= 0) {
                    mask |= 1 << layer;
                }
            }
            return mask;
        }

        /// <summary>
        /// The layer number (index in the PlayerSettings.json "layers" list), -1 for an unknown name.
        /// </summary>
        public static int NameToLayer(string layerName) {
            return PlayerSettingsFile.LayerIndex(layerName);
        }
    }
}
