using UnityEngine;

public static class Vector3Extensions
{
    public static Vector3 WithZ(this Vector3 vector, float z)
    {
        vector.z = z;
        return vector;
    }

    /// <summary>
    /// Returns whichever corner is nearest to p, exactly as given, so it can serve as a dictionary key.
    /// </summary>
    public static Vector3 GetClosestPoint(this Vector3 p, Vector3 a, Vector3 b, Vector3 c)
    {
        var closest = (p - a).sqrMagnitude <= (p - b).sqrMagnitude ? a : b;
        return (p - c).sqrMagnitude < (p - closest).sqrMagnitude ? c : closest;
    }
}
