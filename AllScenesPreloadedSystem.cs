/*
 * Clears the preloading flag on each preloading app entity that gains a scene. Once no preloading
 * entity remains, it sets the unique all-scenes-preloaded flag. The scene components come from
 * LoadSceneAsyncSystem when an async load finishes.
 */
using Entitas;

public sealed class AllScenesPreloadedSystem : ReactiveSystem<AppEntity> {

    readonly Contexts _contexts;
    readonly IGroup<AppEntity> _preloading;

    public AllScenesPreloadedSystem(Contexts contexts) : base(contexts.app) {
        _contexts = contexts;
        _preloading = contexts.app.GetGroup(AppMatcher.Preloading);
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Scene);
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasScene && entity.isPreloading && !_contexts.app.areAllScenesPreloaded;
    }

    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        foreach(var entity in entities) {
            entity.isPreloading = false;
        }
        
        // The group is counted after the flags are cleared, so the unique flag is set only when
        // the last preloading entity has its scene.
        if(_preloading.count == 0) {
            _contexts.app.areAllScenesPreloaded = true;
        }
    }
}
