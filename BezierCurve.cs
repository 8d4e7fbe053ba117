using UnityEngine;

public class BezierCurve : MonoBehaviour
{
    public Vector3[] Points;

    // We are using local positions here
    public Vector3 GetPoint(float t)
    {
        // Points are local and must hold at least four entries.
        return transform.TransformPoint(Bezier.GetPoint(Points[0], Points[1], Points[2], Points[3], t));
    }

    /// <param name="t"> 0 to 1</param>
    public Vector3 GetTangent(float t)
    {
        // Subtracting the position keeps rotation and scale but drops translation, so the result
        // is a direction.
        return (transform.TransformPoint(Bezier.GetTangent(Points[0], Points[1], Points[2], Points[3], t)) - transform.position);
    }

    /// <summary>
    /// Unity calls this when the component is added or reset in the editor.
    /// </summary>
    public void Reset()
    {
        Points = new Vector3[4]
        {
            new Vector3(0f,0f,0f), // free end 1
            new Vector3(1f,1f,0f), // control point 1
            new Vector3(2f,1f,0f), // control point 2
            new Vector3(3f,0f,0f), // free end 2
        };
    }
    
    public int LineSteps = 10;
}
