// Stand-in for UnityEngine (physics module): Collider and MeshCollider, written for this project.
namespace UnityEngine {
    public class Collider : Component {
        public bool enabled { get; set; } = true;
    }

    public class MeshCollider : Collider {
        public Mesh sharedMesh { get; set; }
    }
}
