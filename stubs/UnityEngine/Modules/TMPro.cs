// Stand-in for TextMeshPro (TMPro): TMP_Text, TextMeshProUGUI and the other TMP types the game names, holding their values, written for this project.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro {
    public abstract class TMP_Text : Graphic {
        public string text { get; set; } = "";
        public TMP_FontAsset font { get; set; }
        public float fontSize { get; set; } = 36f;
        public float fontSizeMax { get; set; } = 72f;

        public float alpha {
            get { return color.a; }
            set {
                var c = color;
                c.a = value;
                color = c;
            }
        }

        /// <summary>
        /// Nothing is laid out here, so the text has no link regions.
        /// </summary>
        public TMP_TextInfo textInfo { get; } = new TMP_TextInfo();
    }

    public class TextMeshProUGUI : TMP_Text {
    }

    public class TMP_FontAsset : ScriptableObject {
    }

    public class TMP_TextInfo {
        public TMP_LinkInfo[] linkInfo = new TMP_LinkInfo[0];
    }

    /// <summary>
    /// A link region of laid-out text; none are made here (see TMP_TextUtilities).
    /// </summary>
    public struct TMP_LinkInfo {
        public string GetLinkID() => "";
        public string GetLinkText() => "";
    }

    public static class TMP_TextUtilities {
        /// <summary>
        /// Without a layout there are no link regions, so no point is over a link.
        /// </summary>
        public static int FindIntersectingLink(TMP_Text text, Vector3 position, Camera camera) {
            return -1;
        }
    }
}
