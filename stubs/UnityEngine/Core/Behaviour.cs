// Stand-in for UnityEngine (engine core): Behaviour and MonoBehaviour, written for this project.
namespace UnityEngine {
    public partial class Behaviour : Component {
        internal bool _enabled = true;

        public bool enabled {
            get => _enabled;
            set {
                if (_enabled == value) {
                    return;
                }
                _enabled = value;
                if (this is MonoBehaviour behaviour) {
                    Engine.SyncBehaviour(behaviour);
                }
            }
        }

        public bool isActiveAndEnabled => _enabled && _gameObject != null && _gameObject.activeInHierarchy;
    }

    /// <summary>
    /// Engine.cs calls the messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy,
    /// OnApplicationPause, OnApplicationQuit) by name at Unity's moments.
    /// </summary>
    public partial class MonoBehaviour : Behaviour {
        internal bool _awoken;
        internal bool _onEnabled;
        internal bool _started;
    }
}
