// Stand-in for UnityEngine (physics module): Physics.Raycast against mesh colliders, written for this project.
using System;

namespace UnityEngine {
    public static class Physics {
        public const int DefaultRaycastLayers = ~(1 << 2);

        /// <summary>
        /// The nearest hit of the ray on a triangle of any active, enabled MeshCollider whose layer is in the
        /// mask, within maxDistance of the ray's origin. Triangles are hit from both sides.
        /// As in Unity, a third int argument is the maximum distance, not the layer mask.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) {
            // Unity's Raycast tests every collider type, and it misses the back faces of mesh
            // colliders because Physics.queriesHitBackfaces is false by default. This stub tests
            // only mesh triangles, and it hits them from both sides.
            hitInfo = default;
            var found = false;
            var best = maxDistance;
            var origin = ray.origin;
            var direction = ray.direction;
            foreach (var gameObject in SceneWalk.ActiveObjects()) {
                if ((layerMask & (1 << gameObject.layer)) == 0) {
                    continue;
                }
                foreach (var collider in gameObject.GetComponents<MeshCollider>()) {
                    var mesh = collider.sharedMesh;
                    if (!collider.enabled || mesh == null) {
                        continue;
                    }
                    var vertices = mesh.VerticesNoCopy;
                    var triangles = mesh.TrianglesNoCopy;
                    var transform = collider.transform;
                    var world = new Vector3[vertices.Length];
                    for (var i = 0; i < vertices.Length; i++) {
                        world[i] = transform.TransformPoint(vertices[i]);
                    }
                    for (var t = 0; t + 2 < triangles.Length; t += 3) {
                        var a = world[triangles[t]];
                        var b = world[triangles[t + 1]];
                        var c = world[triangles[t + 2]];
                        if (Intersect(origin, direction, a, b, c, out var distance) && distance <= best) {
                            if (found && distance == best) {
                                continue;
                            }
                            best = distance;
                            found = true;
                            var normal = Vector3.Cross(b - a, c - a).normalized;
                            if (Vector3.Dot(normal, direction) > 0f) {
                                normal = -normal;
                            }
                            hitInfo = new RaycastHit(origin + direction * distance, normal, distance, t / 3, collider);
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Möller–Trumbore ray/triangle test, both faces.
        /// </summary>
        static bool Intersect(Vector3 origin, Vector3 direction, Vector3 a, Vector3 b, Vector3 c, out float distance) {
            distance = 0f;
            var e1 = b - a;
            var e2 = c - a;
            var p = Vector3.Cross(direction, e2);
            var det = Vector3.Dot(e1, p);
            if (Math.Abs(det) < 1e-12f) {
                return false;
            }
            var inv = 1f / det;
            var s = origin - a;
            var u = Vector3.Dot(s, p) * inv;
            if (u < 0f || u > 1f) {
                return false;
            }
            var q = Vector3.Cross(s, e1);
            var v = Vector3.Dot(direction, q) * inv;
            if (v < 0f || u + v > 1f) {
                return false;
            }
            distance = Vector3.Dot(e2, q) * inv;
            return distance >= 0f;
        }
    }

    public struct RaycastHit {
        Vector3 _point;
        Vector3 _normal;
        float _distance;
        int _triangleIndex;
        Collider _collider;

        internal RaycastHit(Vector3 point, Vector3 normal, float distance, int triangleIndex, Collider collider) {
            _point = point;
            _normal = normal;
            _distance = distance;
            _triangleIndex = triangleIndex;
            _collider = collider;
        }

        public Vector3 point { get { return _point; } set { _point = value; } }
        public Vector3 normal { get { return _normal; } set { _normal = value; } }
        public float distance { get { return _distance; } set { _distance = value; } }
        public int triangleIndex => _triangleIndex;
        public Collider collider => _collider;
        /// <summary>
        /// Unity gives the transform of the attached Rigidbody when there is one, while this stub
        /// always gives the collider's transform.
        /// </summary>
        public Transform transform => _collider == null ? null : _collider.transform;
    }
}
