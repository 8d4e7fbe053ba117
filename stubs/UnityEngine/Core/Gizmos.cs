// Stand-in for UnityEngine (engine core): Gizmos (editor drawing, does nothing here), written for this project.
namespace UnityEngine {
    public static class Gizmos {
        public static Color color { get; set; }

        public static void DrawWireCube(Vector3 center, Vector3 size) {
        }
    }
}
