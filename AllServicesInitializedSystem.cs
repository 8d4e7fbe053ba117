/*
 * Sets the unique all-services-initialized flag when no app entity carries a
 * pending-initialization component. The check runs once at initialize, which covers the case where
 * nothing was ever pending. It runs again whenever any pending-initialization component is
 * removed.
 */
using Entitas;

public sealed class AllServicesInitializedSystem : ReactiveSystem<AppEntity>, IInitializeSystem {

    readonly Contexts _contexts;
    readonly IGroup<AppEntity> _pending;

    public AllServicesInitializedSystem(Contexts contexts) : base(contexts.app) {
        _contexts = contexts;
        _pending = contexts.app.GetGroup(AppMatcher.PendingInitialization);
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.PendingInitialization.Removed());
    }

    /// <summary>
    /// A removal alone triggers the collector, so entities that got the component back before
    /// execute are dropped here.
    /// </summary>
    protected override bool Filter(AppEntity entity) {
        return !entity.hasPendingInitialization;
    }
    
    public void Initialize() {
        CheckAllServicesInitialized();
    }

    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        CheckAllServicesInitialized();
    }

    void CheckAllServicesInitialized() {
        if(_pending.count == 0) {
            _contexts.app.areAllServicesInitialized = true;
        }
    }
}
