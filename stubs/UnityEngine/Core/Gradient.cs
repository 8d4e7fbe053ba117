// Stand-in for UnityEngine (engine core): Gradient, written for this project.
using System;

namespace UnityEngine {
    [Serializable]
    public struct GradientColorKey {
        public Color color;
        public float time;

        public GradientColorKey(Color col, float time) {
            color = col;
            this.time = time;
        }
    }

    [Serializable]
    public struct GradientAlphaKey {
        public float alpha;
        public float time;

        public GradientAlphaKey(float alpha, float time) {
            this.alpha = alpha;
            this.time = time;
        }
    }

    /// <summary>White and opaque by default; Evaluate blends linearly between keys.</summary>
    [Serializable]
    public class Gradient {
        [SerializeField] GradientColorKey[] m_ColorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        [SerializeField] GradientAlphaKey[] m_AlphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        public GradientColorKey[] colorKeys {
            get => (GradientColorKey[])m_ColorKeys.Clone();
            set {
                m_ColorKeys = value != null ? (GradientColorKey[])value.Clone() : new GradientColorKey[0];
                Array.Sort(m_ColorKeys, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public GradientAlphaKey[] alphaKeys {
            get => (GradientAlphaKey[])m_AlphaKeys.Clone();
            set {
                m_AlphaKeys = value != null ? (GradientAlphaKey[])value.Clone() : new GradientAlphaKey[0];
                Array.Sort(m_AlphaKeys, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys) {
            this.colorKeys = colorKeys;
            this.alphaKeys = alphaKeys;
        }

        /// <summary>
        /// Always blends linearly between neighbouring keys; Unity's Gradient also has a mode
        /// property whose Fixed setting holds each key's colour without blending, and this stub has
        /// no such setting.
        /// </summary>
        public Color Evaluate(float time) {
            var color = Color.white;
            var keys = m_ColorKeys;
            if (keys.Length > 0) {
                color = keys[0].color;
                if (time >= keys[keys.Length - 1].time) {
                    color = keys[keys.Length - 1].color;
                } else {
                    for (var i = 1; i < keys.Length; i++) {
                        if (time <= keys[i].time) {
                            var span = keys[i].time - keys[i - 1].time;
                            var t = span > 0f ? (time - keys[i - 1].time) / span : 1f;
                            color = time <= keys[0].time ? keys[0].color : Color.LerpUnclamped(keys[i - 1].color, keys[i].color, t);
                            break;
                        }
                    }
                }
            }
            var alpha = 1f;
            var alphas = m_AlphaKeys;
            if (alphas.Length > 0) {
                alpha = alphas[0].alpha;
                if (time >= alphas[alphas.Length - 1].time) {
                    alpha = alphas[alphas.Length - 1].alpha;
                } else {
                    for (var i = 1; i < alphas.Length; i++) {
                        if (time <= alphas[i].time) {
                            var span = alphas[i].time - alphas[i - 1].time;
                            var t = span > 0f ? (time - alphas[i - 1].time) / span : 1f;
                            alpha = time <= alphas[0].time ? alphas[0].alpha : alphas[i - 1].alpha + (alphas[i].alpha - alphas[i - 1].alpha) * t;
                            break;
                        }
                    }
                }
            }
            color.a = alpha;
            return color;
        }
    }
}
