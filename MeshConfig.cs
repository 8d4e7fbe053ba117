/*
 * Shape asset: mesh, neighbour distance, start rotation and a 0 to 1 roundness.
 */
using UnityEngine;

public class MeshConfig : ScriptableObject
{
    public Mesh Mesh;
    public float NeighbourDistance;
    public Vector3 StartRotation;
    [Range(0,1)]
    public float Roundness;
}
