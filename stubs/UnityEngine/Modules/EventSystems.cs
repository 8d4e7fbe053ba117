// Stand-in for UnityEngine.EventSystems: pointer event data and the handler interfaces, written for this project.
namespace UnityEngine.EventSystems {
    public abstract class UIBehaviour : MonoBehaviour {
    }

    /// <summary>
    /// Empty in this stub, so it dispatches no input, while Unity's EventSystem updates its input
    /// module each frame, and that module calls the handlers below.
    /// </summary>
    public class EventSystem : UIBehaviour {
    }

    public class PointerEventData {
        public PointerEventData(EventSystem eventSystem) {
        }

        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
    }

    public interface IPointerClickHandler {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerExitHandler {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IBeginDragHandler {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler {
        void OnEndDrag(PointerEventData eventData);
    }
}
