/*
 * Applies safe-area insets to a UI canvas by setting the scaler's reference resolution from the
 * safe-area factor and sizing optional spacer elements.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Canvas))]
[RequireComponent(typeof(CanvasScaler))]
public class SafeAreaCanvas : AbstractSafeArea {
    public LayoutElement Top, Bottom, Left, Right;

    public override void OnAnySafeArea(AppEntity entity, int top, int bottom, int left, int right) {
        GetComponent<CanvasScaler>().referenceResolution = _contexts.app.safeAreaFactor.RequiredCanvasSize;

        // Each spacer is optional and skipped when unassigned. Assigned ones get their inset
        // converted from screen pixels to canvas units.
        if (Top != null) {
            Top.preferredHeight = SafeAreaUtil.CalculatePhysicalHeight(top);
        }

        if (Bottom != null) {
            Bottom.preferredHeight = SafeAreaUtil.CalculatePhysicalHeight(bottom);
        }

        if (Left != null) {
            Left.preferredHeight = SafeAreaUtil.CalculatePhysicalHeight(left);
        }

        if (Right != null) {
            Right.preferredHeight = SafeAreaUtil.CalculatePhysicalHeight(right);
        }
    }
}
