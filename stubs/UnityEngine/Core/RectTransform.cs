// Stand-in for UnityEngine (engine core): RectTransform, every object's transform; layout values are kept as plain values, written for this project.
namespace UnityEngine {
    public partial class RectTransform : Transform {
        public Vector2 anchoredPosition { get; set; } = Vector2.zero;
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        public Vector2 offsetMin {
            get => anchoredPosition - Vector2.Scale(sizeDelta, pivot);
            set {
                var delta = value - offsetMin;
                sizeDelta -= delta;
                anchoredPosition += Vector2.Scale(delta, Vector2.one - pivot);
            }
        }

        public Vector2 offsetMax {
            get => anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot);
            set {
                var delta = value - offsetMax;
                sizeDelta += delta;
                anchoredPosition += Vector2.Scale(delta, pivot);
            }
        }

        /// <summary>
        /// Unity works out rect from the parent's rect, the anchor spread and sizeDelta, but this
        /// stub uses sizeDelta and pivot alone and ignores anchors and parent. The two agree only
        /// when anchorMin equals anchorMax.
        /// </summary>
        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);

        internal void CopyLayout(RectTransform other) {
            anchoredPosition = other.anchoredPosition;
            anchorMin = other.anchorMin;
            anchorMax = other.anchorMax;
            pivot = other.pivot;
            sizeDelta = other.sizeDelta;
        }
    }
}
