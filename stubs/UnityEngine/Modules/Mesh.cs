// Stand-in for UnityEngine (mesh module): Mesh, with a Wavefront .obj reader for Resources.Load<Mesh>, written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
    public sealed class Mesh : Object {
        Vector3[] _vertices = new Vector3[0];
        Vector3[] _normals = new Vector3[0];
        int[] _triangles = new int[0];
        Bounds _bounds;

        public Vector3[] vertices {
            get { return (Vector3[])_vertices.Clone(); }
            // No check here, while Unity logs an error and keeps the old vertices when the new
            // array has fewer vertices than the triangles reference.
            set { _vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
        }

        public Vector3[] normals {
            get { return (Vector3[])_normals.Clone(); }
            // Any length is kept here, while Unity rejects a normals array whose length differs
            // from the vertex count and logs an error.
            set { _normals = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
        }

        public int[] triangles {
            get { return (int[])_triangles.Clone(); }
            set {
                // Indices are not checked here, while Unity rejects a triangle list whose length
                // is not a multiple of three or that points past the vertices, and logs an error.
                _triangles = value == null ? new int[0] : (int[])value.Clone();
                RecalculateBounds();
            }
        }

        public Bounds bounds {
            get { return _bounds; }
            set { _bounds = value; }
        }

        internal Vector3[] VerticesNoCopy => _vertices;
        internal int[] TrianglesNoCopy => _triangles;

        public void RecalculateBounds() {
            if (_vertices.Length == 0) {
                _bounds = new Bounds();
                return;
            }
            var min = _vertices[0];
            var max = _vertices[0];
            foreach (var v in _vertices) {
                min = Vector3.Min(min, v);
                max = Vector3.Max(max, v);
            }
            var b = new Bounds();
            b.SetMinMax(min, max);
            _bounds = b;
        }

        /// <summary>
        /// Area-weighted normal per vertex index, from the triangles that use it.
        /// </summary>
        public void RecalculateNormals() {
            var sums = new Vector3[_vertices.Length];
            for (var t = 0; t + 2 < _triangles.Length; t += 3) {
                int a = _triangles[t], b = _triangles[t + 1], c = _triangles[t + 2];
                var n = Vector3.Cross(_vertices[b] - _vertices[a], _vertices[c] - _vertices[a]);
                sums[a] += n;
                sums[b] += n;
                sums[c] += n;
            }
            for (var i = 0; i < sums.Length; i++) {
                sums[i] = sums[i].normalized;
            }
            _normals = sums;
        }

        /// <summary>
        /// Reads Wavefront text: "v x y z", "vn x y z" and "f" lines (corners "v", "v/vt", "v//vn" or "v/vt/vn",
        /// 1-based or negative). One mesh vertex per distinct (position, normal) corner; polygons become triangle
        /// fans in the file's corner order. Without "vn" lines the normals are recalculated.
        /// </summary>
        internal static Mesh FromObj(string text) {
            var positions = new List<Vector3>();
            var fileNormals = new List<Vector3>();
            var vertices = new List<Vector3>();
            var normals = new List<Vector3>();
            var triangles = new List<int>();
            var corners = new Dictionary<(int, int), int>();
            var anyNormal = false;

            foreach (var rawLine in text.Split('\n')) {
                var line = rawLine.Trim();
                var hash = line.IndexOf('#');
                if (hash >= 0) {
                    line = line.Substring(0, hash).Trim();
                }
                if (line.Length == 0) {
                    continue;
                }
                var parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                switch (parts[0]) {
                    case "v":
                        positions.Add(new Vector3(ParseFloat(parts[1]), ParseFloat(parts[2]), ParseFloat(parts[3])));
                        break;
                    case "vn":
                        fileNormals.Add(new Vector3(ParseFloat(parts[1]), ParseFloat(parts[2]), ParseFloat(parts[3])));
                        break;
                    case "f":
                        var face = new List<int>();
                        for (var i = 1; i < parts.Length; i++) {
                            var refs = parts[i].Split('/');
                            var v = Resolve(int.Parse(refs[0], CultureInfo.InvariantCulture), positions.Count);
                            var n = refs.Length >= 3 && refs[2].Length > 0
                                ? Resolve(int.Parse(refs[2], CultureInfo.InvariantCulture), fileNormals.Count)
                                : -1;
                            if (!corners.TryGetValue((v, n), out var index)) {
                                index = vertices.Count;
                                corners.Add((v, n), index);
                                vertices.Add(positions[v]);
                                normals.Add(n >= 0 ? fileNormals[n] : new Vector3(0, 0, 0));
                                anyNormal |= n >= 0;
                            }
                            face.Add(index);
                        }
                        for (var i = 1; i + 1 < face.Count; i++) {
                            triangles.Add(face[0]);
                            triangles.Add(face[i]);
                            triangles.Add(face[i + 1]);
                        }
                        break;
                }
            }

            var mesh = new Mesh();
            mesh._vertices = vertices.ToArray();
            mesh._triangles = triangles.ToArray();
            if (anyNormal) {
                mesh._normals = normals.ToArray();
            } else {
                mesh.RecalculateNormals();
            }
            mesh.RecalculateBounds();
            return mesh;
        }

        static int Resolve(int index, int count) {
            return index < 0 ? count + index : index - 1;
        }

        static float ParseFloat(string s) {
            return float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
