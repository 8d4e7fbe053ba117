/*
 * Base for components that follow the app's safe-area insets. Start registers the component as a
 * listener and applies the current insets at once, so the unique safe-area entity must already
 * exist.
 */
using UnityEngine;

public abstract class AbstractSafeArea : MonoBehaviour, IAnySafeAreaListener {
    protected Contexts _contexts;

    public abstract void OnAnySafeArea(AppEntity entity, int top, int bottom, int left, int right);

    protected virtual void Start() {
        _contexts = Contexts.sharedInstance;
        _contexts.app.CreateEntity().AddAnySafeAreaListener(this);

        var safeArea = _contexts.app.safeArea;
        OnAnySafeArea(_contexts.app.safeAreaEntity, safeArea.Top, safeArea.Bottom, safeArea.Left, safeArea.Right);
    }

    /// <summary>
    /// Turns pixel insets into the remaining screen rect. For example, on a 1080x1920 screen with
    /// top 80 and bottom 40, the rect spans y 40 to 1840.
    /// </summary>
    protected Rect CalculateSafeAreaRect(int top, int bottom, int left, int right) {
        return new Rect {
            yMax = Screen.height - top,
            yMin = bottom,
            xMin = left,
            xMax = Screen.width - right
        };
    }
}
