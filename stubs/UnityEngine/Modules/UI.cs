// Stand-in for UnityEngine.UI: Graphic, Image, LayoutElement and CanvasScaler, holding their values, written for this project.
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
    public abstract class Graphic : UIBehaviour {
        Material _material;

        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public bool raycastTarget { get; set; } = true;

        /// <summary>
        /// The graphic's material; a default one of its own until another is set.
        /// </summary>
        public Material material {
            get { return _material ?? (_material = new Material { name = "Default UI Material" }); }
            set { _material = value; }
        }
    }

    public class Image : Graphic {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class LayoutElement : UIBehaviour {
        public float preferredHeight { get; set; } = -1f;
    }

    public class CanvasScaler : UIBehaviour {
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
    }
}
