// Stand-in for UnityEngine (engine core): AsyncOperation, a scene load progressed by Engine.Frame, written for this project.
using UnityEngine.SceneManagement;

namespace UnityEngine {
    public partial class AsyncOperation {
        internal SceneData _scene;
        internal LoadSceneMode _mode;
        internal int _step;

        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    /// <summary>A build scene: its index, name and the action that builds its objects in code.</summary>
    internal sealed class SceneData {
        static int _nextHandle = 1;

        public readonly int BuildIndex;
        public readonly string Name;
        public readonly System.Action Build;
        public readonly int Handle = _nextHandle++;
        public bool Loaded;

        public SceneData(int buildIndex, string name, System.Action build) {
            BuildIndex = buildIndex;
            Name = name;
            Build = build;
        }
    }
}
