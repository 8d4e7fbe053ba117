// Stand-in for UnityEngine (engine core): Camera, with a real projection from its transform, written for this project.
using System;

namespace UnityEngine {
    public class Camera : Behaviour {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public Color backgroundColor { get; set; } = new Color(49f / 255f, 77f / 255f, 121f / 255f, 0f);

        public float aspect => Screen.width / (float)Screen.height;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>
        /// The first enabled camera on an active object tagged "MainCamera".
        /// </summary>
        public static Camera main {
            get {
                foreach (var gameObject in SceneWalk.ActiveObjects()) {
                    if (gameObject.tag != "MainCamera") {
                        continue;
                    }
                    foreach (var camera in gameObject.GetComponents<Camera>()) {
                        if (camera.enabled) {
                            return camera;
                        }
                    }
                }
                return null;
            }
        }

        float TanHalfFov => (float)Math.Tan(fieldOfView * Math.PI / 360.0);

        /// <summary>
        /// From a screen point in pixels (origin bottom left) to a ray starting on the near plane.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) {
            var x = 2f * position.x / Screen.width - 1f;
            var y = 2f * position.y / Screen.height - 1f;
            var rotation = transform.rotation;
            Vector3 localOrigin;
            Vector3 localDirection;
            if (orthographic) {
                localOrigin = new Vector3(x * orthographicSize * aspect, y * orthographicSize, nearClipPlane);
                localDirection = new Vector3(0f, 0f, 1f);
            } else {
                var tan = TanHalfFov;
                localDirection = new Vector3(x * tan * aspect, y * tan, 1f);
                localOrigin = localDirection * nearClipPlane;
            }
            return new Ray(transform.position + rotation * localOrigin, rotation * localDirection);
        }

        /// <summary>
        /// From world space to pixels (origin bottom left); z is the distance in front of the camera.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position) {
            var local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float x;
            float y;
            if (orthographic) {
                x = local.x / (orthographicSize * aspect);
                y = local.y / orthographicSize;
            } else {
                var tan = TanHalfFov;
                x = local.x / (local.z * tan * aspect);
                y = local.y / (local.z * tan);
            }
            return new Vector3((x + 1f) * 0.5f * Screen.width, (y + 1f) * 0.5f * Screen.height, local.z);
        }
    }
}
