/*
 * Notifies listener objects on app entities whenever another app entity gets the AppPaused flag.
 * Entities flagged since the last run are collected, those that lost the flag again are filtered
 * out, and each remaining one is passed to every listener of every listener entity.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyAppPausedListener holder when any app entity gets the AppPaused flag.
/// </summary>
public sealed class AnyAppPausedEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyAppPausedListener> _listenerBuffer;

    public AnyAppPausedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAppPausedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAppPausedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AppPaused.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.isAppPaused;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // This is a snapshot of the listener entity's list, so callbacks may edit the
                // stored list without invalidating the loop below.
                _listenerBuffer.AddRange(listenerEntity.anyAppPausedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyAppPaused(e);
                }
            }
        }
    }
}
