// Stand-in for UnityEngine (engine core): Transform, the hierarchy with local/world position, rotation and scale, written for this project.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
    public partial class Transform : Component, IEnumerable {
        internal Transform _parent;
        internal readonly List<Transform> _children = new List<Transform>();
        internal Vector3 _localPosition = Vector3.zero;
        internal Quaternion _localRotation = Quaternion.identity;
        internal Vector3 _localScale = Vector3.one;

        public Vector3 localPosition { get => _localPosition; set => _localPosition = value; }
        public Quaternion localRotation { get => _localRotation; set => _localRotation = value; }
        public Vector3 localScale { get => _localScale; set => _localScale = value; }

        public Vector3 localEulerAngles {
            get => _localRotation.eulerAngles;
            set => _localRotation = Quaternion.Euler(value);
        }

        public Vector3 position {
            get => _parent != null ? _parent.TransformPoint(_localPosition) : _localPosition;
            set => _localPosition = _parent != null ? _parent.InverseTransformPoint(value) : value;
        }

        public Quaternion rotation {
            get => _parent != null ? _parent.rotation * _localRotation : _localRotation;
            set => _localRotation = _parent != null ? Quaternion.Inverse(_parent.rotation) * value : value;
        }

        public Vector3 eulerAngles {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        /// <summary>
        /// Each axis here is the plain product of the ancestors' scales, with rotation ignored.
        /// Unity derives lossyScale from the full world matrix, so the two differ where a rotated
        /// parent has a non-uniform scale.
        /// </summary>
        public Vector3 lossyScale => _parent != null ? Vector3.Scale(_parent.lossyScale, _localScale) : _localScale;

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * Vector3.right;

        public Transform parent {
            get => _parent;
            set => SetParent(value, true);
        }

        public Transform root {
            get {
                var t = this;
                while (t._parent != null) {
                    t = t._parent;
                }
                return t;
            }
        }

        public int childCount => _children.Count;

        public Transform GetChild(int index) => _children[index];

        public int GetSiblingIndex() => _parent != null ? _parent._children.IndexOf(this) : RootSiblings().IndexOf(this);

        /// <summary>
        /// On a root transform this does nothing here, while Unity reorders root objects within
        /// their scene. SetAsFirstSibling and SetAsLastSibling go through this, so they do nothing
        /// on roots too.
        /// </summary>
        public void SetSiblingIndex(int index) {
            if (_parent == null) {
                return;
            }
            var siblings = _parent._children;
            siblings.Remove(this);
            if (index < 0) {
                index = 0;
            }
            if (index > siblings.Count) {
                index = siblings.Count;
            }
            siblings.Insert(index, this);
        }

        public void SetAsLastSibling() {
            if (_parent != null) {
                SetSiblingIndex(_parent._children.Count);
            }
        }

        public void SetAsFirstSibling() {
            SetSiblingIndex(0);
        }

        List<Transform> RootSiblings() {
            var list = new List<Transform>();
            foreach (var go in Engine.AllRootObjects()) {
                list.Add(go.transform);
            }
            return list;
        }

        public bool IsChildOf(Transform parent) {
            for (var t = this; t != null; t = t._parent) {
                if (t == parent) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>A path of child names separated by '/', inactive children included.</summary>
        public Transform Find(string path) {
            var current = this;
            foreach (var part in path.Split('/')) {
                Transform next = null;
                foreach (var child in current._children) {
                    if (child.name == part) {
                        next = child;
                        break;
                    }
                }
                if (next == null) {
                    return null;
                }
                current = next;
            }
            return current;
        }

        public void SetParent(Transform parent) {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays) {
            if (parent == _parent || (parent != null && parent.IsChildOf(this))) {
                return;
            }
            var worldPosition = position;
            var worldRotation = rotation;
            var worldScale = lossyScale;
            var oldScene = root._gameObject._scene;

            if (_parent != null) {
                _parent._children.Remove(this);
            }
            _parent = parent;
            if (parent != null) {
                parent._children.Add(this);
            } else {
                _gameObject._scene = oldScene;
            }

            if (worldPositionStays) {
                position = worldPosition;
                rotation = worldRotation;
                var parentScale = parent != null ? parent.lossyScale : Vector3.one;
                _localScale = new Vector3(
                    parentScale.x != 0f ? worldScale.x / parentScale.x : worldScale.x,
                    parentScale.y != 0f ? worldScale.y / parentScale.y : worldScale.y,
                    parentScale.z != 0f ? worldScale.z / parentScale.z : worldScale.z);
            }
            Engine.SyncTree(_gameObject);
        }

        public Vector3 TransformPoint(Vector3 point) {
            var local = _localPosition + _localRotation * Vector3.Scale(_localScale, point);
            return _parent != null ? _parent.TransformPoint(local) : local;
        }

        public Vector3 InverseTransformPoint(Vector3 point) {
            var local = _parent != null ? _parent.InverseTransformPoint(point) : point;
            var unrotated = Quaternion.Inverse(_localRotation) * (local - _localPosition);
            return new Vector3(
                _localScale.x != 0f ? unrotated.x / _localScale.x : 0f,
                _localScale.y != 0f ? unrotated.y / _localScale.y : 0f,
                _localScale.z != 0f ? unrotated.z / _localScale.z : 0f);
        }

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public Vector3 InverseTransformDirection(Vector3 direction) => Quaternion.Inverse(rotation) * direction;

        /// <summary>Rotates by euler angles about the local axes.</summary>
        public void Rotate(Vector3 eulers) {
            _localRotation = _localRotation * Quaternion.Euler(eulers);
        }

        /// <summary>The old two-argument form: rotates about a world axis through the object's own position, by an angle in radians.</summary>
        public void RotateAround(Vector3 axis, float angle) {
            rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle) {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        /// <summary>
        /// The loop runs over a copy of the children, so reparenting a child during it neither
        /// skips nor repeats one. Unity's enumerator reads the live child list by index instead.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return _children.ToArray().GetEnumerator();
        }
    }
}
