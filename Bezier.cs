using UnityEngine;

/// <summary>
/// Note:
/// - First segment:  P0 -> P1
/// - Last segment: P2 -> P3
/// - t [0, 1]
/// </summary>
public static class Bezier
{
    /// <summary>
    /// Quadratic weights (1-t)², 2(1-t)t and t² always sum to 1; at t = 0.5 they are 0.25, 0.5 and
    /// 0.25.
    /// </summary>
    public static Vector3 GetPoint(Vector3 p0, Vector3 p1, Vector3 p2, float t)
    {
        t = Mathf.Clamp01(t);

        // Decreasing value from 1 to 0
        float oneMinT = (1f - t);

        float smoothing = oneMinT * oneMinT;

        // First segment contribution
        float firstContribution = oneMinT * 2f * t;

        // Last segment contribution
        float lastContribution = t * t;

        return p0 * smoothing + p1 * firstContribution + p2 * lastContribution;
    }

    // https://en.wikipedia.org/wiki/Bezier_curve
    public static Vector3 GetTangent(Vector3 p0, Vector3 p1, Vector3 p2, float t)
    {
        // t is not clamped here, so values outside [0, 1] extrapolate the derivative.
        return (p1 - p0) * 2f * (1f - t) + (p2 - p1) * 2f * t;
    }

    /// <summary>
    /// Note:
    /// - First segment:  P0 -> P1
    /// - Second segment:  P1 -> P2
    /// - Last segment: P2 -> P3
    /// </summary>
    public static Vector3 GetPoint(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
    {
        t = Mathf.Clamp01(t);

        // Decreasing value from 1 to 0
        float oneMinT = (1f - t);

        float smoothing = oneMinT * oneMinT;

        float cummulativeSmoothing = smoothing * oneMinT;

        // First segment
        float firstContribution = smoothing * 3f * t;

        // Last segment
        float lastContribution = t * t;

        float cummulativeContribution = lastContribution * 3f * oneMinT;

        // Cubic weights (1-t)³, 3(1-t)²t, 3(1-t)t² and t³; at t = 0.5 they are 0.125, 0.375, 0.375
        // and 0.125.
        return p0 * cummulativeSmoothing + p1 * firstContribution + p2 * cummulativeContribution + p3 * lastContribution * t;
    }

    public static Vector3 GetTangent(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
    {
        t = Mathf.Clamp01(t);
        float oneMinusT = 1f - t;
        // The derivative grows with control point spacing, so normalize it when only a direction
        // is needed.
        return
            (p1 - p0) * 3f * oneMinusT * oneMinusT +
            (p2 - p1) * 6f * oneMinusT * t +
            (p3 - p2) * 3f * t * t;
    }
}
