/*
 * Holds a 3D position and a list of linked neighbour nodes.
 */
using System.Collections.Generic;
using UnityEngine;

public class Node
{
    public Vector3 Position;

    public List<Node> Neighbours = new List<Node>();
}
