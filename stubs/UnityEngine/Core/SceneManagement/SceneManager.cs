// Stand-in for UnityEngine.SceneManagement: SceneManager over the build scenes the host registers, written for this project.
namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        public static int sceneCountInBuildSettings => Engine.RegisteredSceneCount;
        public static int sceneCount => Engine.LoadedSceneCount;

        /// <summary>The scene loads over a few frames (Engine.Frame) and activates once allowed.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) {
            return Engine.LoadSceneAsync(sceneBuildIndex, mode);
        }

        /// <summary>A valid scene only when that build scene is loaded.</summary>
        public static Scene GetSceneByBuildIndex(int buildIndex) {
            var data = Engine.LoadedScene(buildIndex);
            return data != null ? new Scene(data) : default;
        }

        public static Scene GetActiveScene() {
            return new Scene(Engine.ActiveScene);
        }

        public static bool SetActiveScene(Scene scene) {
            return Engine.SetActiveScene(scene._data);
        }
    }
}
