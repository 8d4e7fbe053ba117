/// <summary>
/// Three modes for constraining Bezier control points: Free, Aligned and Mirrored.
/// </summary>
public enum BezierControlPointMode { Free, Aligned, Mirrored }
