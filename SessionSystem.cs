/*
 * Tracks session boundaries from pause changes. Pausing reports the seconds since the stored
 * session start. Resuming stores a new start and reports a session start. It acts only once an
 * initial session exists, and not while an ad shows or a purchase runs.
 */
using Entitas;

public sealed class SessionSystem : ReactiveSystem<AppEntity> {

    readonly Contexts _contexts;

    public SessionSystem(Contexts contexts): base(contexts.app) {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AppPaused.AddedOrRemoved());
    }

    protected override bool Filter(AppEntity entity) {
        return _contexts.app.hasSessionStart
            && !_contexts.app.isShowingAd
            && !_contexts.app.isPurchasing;
    }

    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        if(_contexts.app.isAppPaused) {
            // The time is truncated to whole seconds, so a 95.7-second session reports 95.
            var timeSpent = (int)(TimeService.Instance.UtcNow - _contexts.app.sessionStart.Value).TotalSeconds;
            TrackingService.Instance.TrackSessionEnd(timeSpent);
        } else {
            _contexts.app.ReplaceSessionStart(TimeService.Instance.UtcNow);
            TrackingService.Instance.TrackSessionStart();
        }
    }
}
