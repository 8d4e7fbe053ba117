/*
 * Notifies listener objects kept on app entities when an app entity gains the GameInitialized
 * flag. The collector gathers entities as the flag is added, Filter keeps those still flagged when
 * the system runs, and Execute hands each one to every listener.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyGameInitializedListener holder when any app entity gets the GameInitialized flag.
/// </summary>
public sealed class AnyGameInitializedEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyGameInitializedListener> _listenerBuffer;

    public AnyGameInitializedEventSystem(Contexts contexts) : base(contexts.app) {
        // This is a live group, so entities that gain AnyGameInitializedListener during a callback
        // appear in later GetEntities calls.
        _listeners = contexts.app.GetGroup(AppMatcher.AnyGameInitializedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyGameInitializedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.GameInitialized.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.isGameInitialized;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A copy is taken per listener entity so callbacks can edit the stored list
                // without affecting this loop.
                _listenerBuffer.AddRange(listenerEntity.anyGameInitializedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyGameInitialized(e);
                }
            }
        }
    }
}
