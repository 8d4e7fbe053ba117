/*
 * Converts a screen-pixel inset to canvas units using the shared safe-area factor, in int and
 * float overloads.
 */
using UnityEngine;

public static class SafeAreaUtil {
    /// <summary>
    /// Scales by the ratio of canvas to screen border height. For example, 200 canvas over 100
    /// screen turns 40 into 80. A screen height of zero or less returns the input, and the result
    /// is truncated.
    /// </summary>
    public static int CalculatePhysicalHeight(int height) {
        var safeAreaFactor = Contexts.sharedInstance.app.safeAreaFactor;
        return (int)(safeAreaFactor.BorderScreenSize.y > 0
            ? (safeAreaFactor.BorderCanvasSize.y * height) / safeAreaFactor.BorderScreenSize.y
            : height);
    }

    public static int CalculatePhysicalHeight(float height) {
        var safeAreaFactor = Contexts.sharedInstance.app.safeAreaFactor;
        return (int)(safeAreaFactor.BorderScreenSize.y > 0
            ? (safeAreaFactor.BorderCanvasSize.y * height) / safeAreaFactor.BorderScreenSize.y
            : height);
    }
}
