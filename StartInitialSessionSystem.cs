/*
 * Starts the first session once all services are initialized. It stores the current UTC time as
 * the unique session start and reports a session start, and that stored start is what lets
 * SessionSystem handle pauses.
 */
using Entitas;

public sealed class StartInitialSessionSystem : ReactiveSystem<AppEntity> {

    readonly Contexts _contexts;

    public StartInitialSessionSystem(Contexts contexts) : base(contexts.app) {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AllServicesInitialized);
    }

    protected override bool Filter(AppEntity entity) {
        return entity.areAllServicesInitialized;
    }

    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        _contexts.app.ReplaceSessionStart(TimeService.Instance.UtcNow);
        TrackingService.Instance.TrackSessionStart();
    }
}
