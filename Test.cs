/*
 * Debug view for mesh neighbourhoods. Convert places a prefab dot at each distinct vertex and
 * links vertices lying within _spacing of each other. Each frame, Update resets last frame's
 * tinted dots to white. Then, while the mouse is held over this object, it colours rings spreading
 * out from the hit triangle's nearest vertex with a gradient. Both maps are keyed by exact vertex
 * position and are shared by Convert and Update, and the object keeps spinning.
 */
using System.Collections.Generic;
using System.Linq;
using DesperateDevs.Utils;
using UnityEngine;
using Random = UnityEngine.Random;

public class Test : MonoBehaviour
{
    [SerializeField]
    private MeshFilter _meshFilter;
    
    [SerializeField]
    private float _spacing;

    [SerializeField]
    private Renderer _prefab;

    [SerializeField]
    private Gradient _neighbourColors;
    
    [SerializeField]
    private int _neighbourIterations;
    
    private Vector3[] _vertices;
    private int[] _triangles;
    
    private Dictionary<Vector3, Renderer> _views = new Dictionary<Vector3, Renderer>();
    private Dictionary<Vector3, Node> _nodes = new Dictionary<Vector3, Node>();
    
    
    
    private void Awake()
    {
        Convert();
    }

    
    [ContextMenu("Convert")]
    private void Convert()
    {
        // Views of an earlier run are destroyed and both maps cleared first, so running Convert
        // again from the context menu does not duplicate views or throw on duplicate keys.
        foreach (var oldView in _views.Values)
        {
            Destroy(oldView.gameObject);
        }
        _views.Clear();
        _nodes.Clear();
        
        var mesh = _meshFilter.mesh;
        _vertices = mesh.vertices;
        _triangles = mesh.triangles;
        
        // Iteration 0: Find all nodes
        var nodes = _vertices.Distinct().Select(v => new Node{Position = v}).ToArray();
        
        // Iteration 1: Calculate neighbours
        var distanceSqr = _spacing * _spacing;
        
        for (var i = 0; i < nodes.Length; i++)
        {
            var node = nodes[i];
            
            // Starting at i visits each pair once and links it both ways; j equal to i makes every
            // node its own neighbour at distance zero.
            for (var j = i; j < nodes.Length; j++)
            {
                var otherNode = nodes[j];

                var sqrMagnitude = (otherNode.Position - node.Position).sqrMagnitude;
                
                // Comparing squared lengths avoids square roots; for example, a spacing of 0.5
                // compares against 0.25.
                if (sqrMagnitude <= distanceSqr)
                {
                    node.Neighbours.Add(otherNode);
                    otherNode.Neighbours.Add(node);
                }
            }
            
            var view = Instantiate(_prefab, transform);
            view.transform.localPosition = node.Position;
            
            _views.Add(node.Position, view);
            _nodes.Add(node.Position, node);
        }
    }

    /// <summary>
    /// Renderers tinted in the last frame, reset to white at the start of the next.
    /// </summary>
    private List<Renderer> _modifiedRenderers = new List<Renderer>();
 
    public void Update()
    {
        var block = new MaterialPropertyBlock();
        block.SetColor("_Color", Color.white);

        foreach (var renderer in _modifiedRenderers)
        {
            renderer.SetPropertyBlock(block);
        }
        _modifiedRenderers.Clear();

        if (Input.GetMouseButton(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out var hit) && hit.collider.gameObject == gameObject)
        {
            var triangleIndex = hit.triangleIndex;
            // The stored vertices are in local space, so the hit point is moved into local space
            // first.
            var p = transform.InverseTransformPoint(hit.point);
            
            // Each triangle takes three consecutive index entries; triangle 4 reads indices 12, 13
            // and 14.
            var v1 = _vertices[_triangles[triangleIndex * 3]];
            var v2 = _vertices[_triangles[triangleIndex * 3 + 1]];
            var v3 = _vertices[_triangles[triangleIndex * 3 + 2]];

            var closestVertex = Vector3Extensions.GetClosestPoint(p, v1, v2, v3);

            // The dictionary lookup needs the closest point to equal a stored vertex exactly.
            var renderer = _views[closestVertex];

            var neighbours = new NeighbourGroup(0);
            
            neighbours.Neighbours.Add(_nodes[closestVertex]);

            var addedNodes = new HashSet<Node>();

            for (var i = 0; i < _neighbourIterations; i++)
            {
                // Ring i takes gradient time i/N; with N of 4 that gives 0, 0.25, 0.5 and 0.75, so
                // the gradient's end is never used.
                var color = _neighbourColors.Evaluate(i / (float)_neighbourIterations);

                foreach (var node in neighbours.Neighbours)
                {
                    renderer = _views[node.Position];
                    
                    block.SetColor("_Color", color);
                    renderer.SetPropertyBlock(block);
                    
                    _modifiedRenderers.Add(renderer);
                }
                
                neighbours = GetNeighbours(neighbours, addedNodes);
            }
        }
        
        // Example at 18 s: pitch is sin(90°)·180 = 180, yaw is 270 and roll is cos(90°)·125 = 0.
        transform.rotation = Quaternion.Euler(
            Mathf.Sin(Time.time * 5 * Mathf.Deg2Rad) * 180,
            Time.time * 15,
            Mathf.Cos(Time.time * 5 * Mathf.Deg2Rad) * 125
            );
    }

    /// <summary>
    /// Builds the next ring from every neighbour of the current ring not yet in addedNodes; the
    /// shared set keeps the rings moving outward.
    /// </summary>
    public NeighbourGroup GetNeighbours(NeighbourGroup nodes, HashSet<Node> addedNodes)
    {
        var newNodes = new NeighbourGroup(nodes.Iteration + 1);
        
        foreach (var node in nodes.Neighbours)
        {
            GetNeighbours(node, newNodes, addedNodes);
        }

        return newNodes;
    }

    public void GetNeighbours(Node node, NeighbourGroup group, HashSet<Node> addedNodes)
    {
        foreach (var neighbour in node.Neighbours)
        {
            if (addedNodes.Contains(neighbour))
            {
                continue;
            }
            addedNodes.Add(neighbour);
            group.Neighbours.Add(neighbour);
        }
    }

    public class NeighbourGroup
    {
        /// <summary>
        /// Used only to number the following group.
        /// </summary>
        public readonly int Iteration;
        public List<Node> Neighbours = new List<Node>();
        
        public NeighbourGroup(int iteration)
        {
            Iteration = iteration;
        }
    }
}
