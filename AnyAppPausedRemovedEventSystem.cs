/*
 * Notifies listener objects on app entities whenever an app entity loses the AppPaused flag. The
 * collector records removals, Filter discards entities that were paused again before the run, and
 * Execute passes each remaining entity to every listener.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyAppPausedRemovedListener holder when any app entity loses the AppPaused flag.
/// </summary>
public sealed class AnyAppPausedRemovedEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyAppPausedRemovedListener> _listenerBuffer;

    public AnyAppPausedRemovedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAppPausedRemovedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAppPausedRemovedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AppPaused.Removed());
    }

    protected override bool Filter(AppEntity entity) {
        // If the entity is unpaused and then paused again before this runs, this system makes no
        // call.
        return !entity.isAppPaused;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            // The buffer is refilled for each collected entity, so it reflects group changes made
            // by earlier callbacks.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyAppPausedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyAppPausedRemoved(e);
                }
            }
        }
    }
}
