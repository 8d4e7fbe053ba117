// Stand-in for UnityEngine (engine core): Object, with Unity's "destroyed object == null", written for this project.
using System.Runtime.CompilerServices;

namespace UnityEngine {
    public partial class Object {
        string _name = "";
        internal bool _destroyed;
        internal bool _destroyPending;

        public virtual string name {
            get => _name;
            set => _name = value ?? "";
        }

        /// <summary>Destroys the object at the end of the current frame.</summary>
        public static void Destroy(Object obj) {
            Engine.ScheduleDestroy(obj);
        }

        public static T Instantiate<T>(T original) where T : Object {
            return (T)Engine.Instantiate(original, null, false, false);
        }

        /// <summary>The clone keeps the original's local position, rotation and scale under the parent.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object {
            return (T)Engine.Instantiate(original, parent, true, false);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object {
            return (T)Engine.Instantiate(original, parent, true, worldPositionStays);
        }

        public static void DontDestroyOnLoad(Object target) {
            Engine.DontDestroyOnLoad(target);
        }

        /// <summary>
        /// Only the destroyed flag decides here, so an Object made with new that has no native
        /// counterpart counts as alive and compares unequal to null; in Unity such an object
        /// compares equal to null.
        /// </summary>
        internal static bool IsAlive(Object o) {
            return !ReferenceEquals(o, null) && !o._destroyed;
        }

        internal Object CloneMemberwise() {
            var copy = (Object)MemberwiseClone();
            copy._destroyed = false;
            copy._destroyPending = false;
            return copy;
        }

        public static bool operator ==(Object a, Object b) {
            var aliveA = IsAlive(a);
            var aliveB = IsAlive(b);
            if (!aliveA || !aliveB) {
                return !aliveA && !aliveB;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) {
            return !(a == b);
        }

        public static implicit operator bool(Object o) {
            return IsAlive(o);
        }

        public override bool Equals(object other) {
            if (other is Object o) {
                return this == o;
            }
            return other == null && _destroyed;
        }

        public override int GetHashCode() {
            return RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString() {
            return name + " (" + GetType().FullName + ")";
        }
    }
}
