// Stand-in for UnityEngine (UI module): Canvas, CanvasGroup and Sprite, holding their values, written for this project.
namespace UnityEngine {
    public class Canvas : Behaviour {
    }

    public class CanvasGroup : Behaviour {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public sealed class Sprite : Object {
    }
}
