/*
 * Forwards the AppInitialized flag being set on app entities to listener objects held by
 * AnyAppInitializedListener components. The collector keeps entities whose flag was added, Filter
 * keeps those still flagged at run time, and Execute calls each listener with the flagged entity.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyAppInitializedListener holder when any app entity gets the AppInitialized flag.
/// </summary>
public sealed class AnyAppInitializedEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    /// <summary>
    /// Reused on every pass to hold the listener group's current entities.
    /// </summary>
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyAppInitializedListener> _listenerBuffer;

    public AnyAppInitializedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAppInitializedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAppInitializedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AppInitialized.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.isAppInitialized;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Cleared before each copy so the listeners of one entity are not called twice.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyAppInitializedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyAppInitialized(e);
                }
            }
        }
    }
}
