// Stand-in for UnityEngine (engine core): Renderer, MeshRenderer and MeshFilter, holding what they are given, written for this project.
namespace UnityEngine {
    public class Renderer : Component {
        MaterialPropertyBlock _block;

        public bool enabled { get; set; } = true;

        /// <summary>
        /// Keeps a copy of the block's values, as Unity does; later changes to the block do not reach the renderer.
        /// </summary>
        public void SetPropertyBlock(MaterialPropertyBlock properties) {
            _block = properties == null ? null : properties.Copy();
        }

        public void GetPropertyBlock(MaterialPropertyBlock properties) {
            properties.CopyFrom(_block);
        }

        internal MaterialPropertyBlock PropertyBlock => _block;
    }

    public class MeshRenderer : Renderer {
    }

    public class MeshFilter : Component {
        public Mesh sharedMesh { get; set; }

        public Mesh mesh {
            get { return sharedMesh; }
            set { sharedMesh = value; }
        }
    }
}
