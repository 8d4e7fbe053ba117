/*
 * When the continue-with-GDPR-consent component is added and scenes are not yet all preloaded,
 * this starts an additive async load for each configured build index. Each new entity is marked as
 * preloading, for LoadSceneAsyncSystem and AllScenesPreloadedSystem to handle.
 */
using Entitas;
using UnityEngine.SceneManagement;

public sealed class PreloadScenesFromBuildSettingsSystem : ReactiveSystem<AppEntity> {

    readonly Contexts _contexts;

    public PreloadScenesFromBuildSettingsSystem(Contexts contexts) : base(contexts.app) {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.ContinueWithGdprConsent);
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasContinueWithGdprConsent 
            && !_contexts.app.areAllScenesPreloaded;
    }

    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        var config = _contexts.config.scene;
        // EndIndex is exclusive: a range from 1 to 4 loads build indices 1, 2 and 3, and equal
        // bounds load nothing.
        for(var i = config.StartIndex; i < config.EndIndex; i++) {
            _contexts.app.LoadSceneAsync(
                i, 
                LoadSceneMode.Additive).isPreloading = true;
        }
    }
}
