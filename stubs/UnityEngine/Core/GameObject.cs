// Stand-in for UnityEngine (engine core): GameObject, written for this project.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine {
    public sealed partial class GameObject : Object {
        internal readonly List<Component> _components = new List<Component>();
        internal readonly RectTransform _transform;
        internal bool _activeSelf = true;
        internal bool _template;
        internal SceneData _scene;
        string _tag = "Untagged";

        public GameObject() : this("New Game Object") {
        }

        public GameObject(string name) {
            base.name = name;
            // Every object gets a RectTransform here, unlike Unity, where a plain GameObject gets
            // a Transform and only UI objects carry a RectTransform.
            _transform = new RectTransform();
            _transform._gameObject = this;
            _components.Add(_transform);
            Engine.OnGameObjectCreated(this);
        }

        public Transform transform => _transform;
        public GameObject gameObject => this;
        /// <summary>
        /// Any int is kept in this stub, unlike Unity, which accepts only layers 0 to 31 and logs
        /// an error otherwise.
        /// </summary>
        public int layer { get; set; }

        public string tag {
            get => _tag;
            // Any string is stored here, unlike Unity, which throws when the tag is not defined in
            // the project's tag list.
            set => _tag = value;
        }

        public bool CompareTag(string tag) => _tag == tag;

        public bool activeSelf => _activeSelf;

        public bool activeInHierarchy {
            get {
                for (Transform t = _transform; t != null; t = t._parent) {
                    if (!t._gameObject._activeSelf) {
                        return false;
                    }
                }
                return true;
            }
        }

        public Scene scene {
            get {
                var root = _transform.root.gameObject;
                return root._scene != null ? new Scene(root._scene) : default;
            }
        }

        public void SetActive(bool value) {
            if (_activeSelf == value) {
                return;
            }
            _activeSelf = value;
            Engine.SyncTree(this);
        }

        public T AddComponent<T>() where T : Component {
            return (T)Engine.AddComponent(this, typeof(T));
        }

        public Component AddComponent(Type componentType) {
            return Engine.AddComponent(this, componentType);
        }

        public T GetComponent<T>() {
            foreach (var c in _components) {
                if (c is T t && !c._destroyed) {
                    return t;
                }
            }
            return default;
        }

        public Component GetComponent(Type type) {
            foreach (var c in _components) {
                if (type.IsInstanceOfType(c) && !c._destroyed) {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>() {
            var result = new List<T>();
            foreach (var c in _components) {
                if (c is T t && !c._destroyed) {
                    result.Add(t);
                }
            }
            return result.ToArray();
        }

        public T GetComponentInChildren<T>() {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive) {
            var all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default;
        }

        public T[] GetComponentsInChildren<T>() {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) {
            var result = new List<T>();
            Collect(_transform, includeInactive, result);
            return result.ToArray();
        }

        static void Collect<T>(Transform t, bool includeInactive, List<T> result) {
            var go = t._gameObject;
            if (!includeInactive && !go.activeInHierarchy) {
                return;
            }
            foreach (var c in go._components) {
                if (c is T item && !c._destroyed) {
                    result.Add(item);
                }
            }
            foreach (var child in t._children) {
                Collect(child, includeInactive, result);
            }
        }

        public T GetComponentInParent<T>() {
            return GetComponentInParent<T>(false);
        }

        public T GetComponentInParent<T>(bool includeInactive) {
            for (Transform t = _transform; t != null; t = t._parent) {
                var go = t._gameObject;
                if (!includeInactive && !go.activeInHierarchy) {
                    continue;
                }
                var c = go.GetComponent<T>();
                if (c != null) {
                    return c;
                }
            }
            return default;
        }
    }
}
