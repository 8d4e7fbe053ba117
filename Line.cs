using UnityEngine;

public class Line : MonoBehaviour
{
    // 2 location points, always in local space
    public Vector3 P0;
    public Vector3 P1;

    /// <summary>
    /// Editor reset places a unit diagonal in local space.
    /// </summary>
    private void Reset()
    {
        P0 = new Vector3(0f,0f,0f);
        P1 = new Vector3(1f,1f,0f);
    }

}
