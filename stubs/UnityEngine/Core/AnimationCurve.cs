// Stand-in for UnityEngine (engine core): AnimationCurve and Keyframe (Hermite evaluation), written for this project.
using System;

namespace UnityEngine {
    /// <summary>
    /// This stub's Keyframe has no weights, while Unity's Keyframe also carries inWeight, outWeight
    /// and weightedMode.
    /// </summary>
    [Serializable]
    public struct Keyframe {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f) {
        }

        public Keyframe(float time, float value, float inTangent, float outTangent) {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    [Serializable]
    public class AnimationCurve {
        [SerializeField] Keyframe[] m_Keys;

        public AnimationCurve() {
            m_Keys = new Keyframe[0];
        }

        public AnimationCurve(params Keyframe[] keys) {
            this.keys = keys;
        }

        public Keyframe[] keys {
            get => (Keyframe[])m_Keys.Clone();
            set {
                m_Keys = value != null ? (Keyframe[])value.Clone() : new Keyframe[0];
                Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public int length => m_Keys.Length;

        /// <summary>Cubic Hermite between the surrounding keys; clamped outside the first and last key.</summary>
        public float Evaluate(float time) {
            var keys = m_Keys;
            if (keys.Length == 0) {
                return 0f;
            }
            // Times before the first key or after the last key always clamp in this stub, while
            // Unity's curve follows preWrapMode and postWrapMode, which can also loop or
            // ping-pong.
            if (time <= keys[0].time) {
                return keys[0].value;
            }
            var last = keys[keys.Length - 1];
            if (time >= last.time) {
                return last.value;
            }
            var i = 1;
            while (keys[i].time < time) {
                i++;
            }
            var k0 = keys[i - 1];
            var k1 = keys[i];
            var dt = k1.time - k0.time;
            if (dt <= 0f) {
                return k1.value;
            }
            if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent)) {
                return k0.value;
            }
            var s = (time - k0.time) / dt;
            var s2 = s * s;
            var s3 = s2 * s;
            var h00 = 2f * s3 - 3f * s2 + 1f;
            var h10 = s3 - 2f * s2 + s;
            var h01 = -2f * s3 + 3f * s2;
            var h11 = s3 - s2;
            return h00 * k0.value + h10 * dt * k0.outTangent + h01 * k1.value + h11 * dt * k1.inTangent;
        }
    }
}
