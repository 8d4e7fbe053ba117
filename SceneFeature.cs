/// <summary>
/// Runs the scene systems in order: start the preloads, poll the loads, then clear preloading once
/// every scene is in.
/// </summary>
public sealed class SceneFeature : Feature {
    public SceneFeature(Contexts contexts) {
        Add(new PreloadScenesFromBuildSettingsSystem(contexts));
        Add(new LoadSceneAsyncSystem(contexts));
        Add(new AllScenesPreloadedSystem(contexts));
    }
}
