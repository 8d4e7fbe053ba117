/*
 * Delivers each addition of the AllServicesInitialized flag on app entities to listener objects
 * kept on app entities with AnyAllServicesInitializedListener. Between runs the collector records
 * newly flagged entities, and Execute then calls every listener for each entity that still carries
 * the flag.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyAllServicesInitializedListener holder when any app entity gets the
/// AllServicesInitialized flag.
/// </summary>
public sealed class AnyAllServicesInitializedEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyAllServicesInitializedListener> _listenerBuffer;

    public AnyAllServicesInitializedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAllServicesInitializedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAllServicesInitializedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AllServicesInitialized.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.areAllServicesInitialized;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            // The calls nest: two flagged entities and three listener entities with one listener
            // each make six calls, grouped by flagged entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A null value list makes AddRange throw.
                _listenerBuffer.AddRange(listenerEntity.anyAllServicesInitializedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyAllServicesInitialized(e);
                }
            }
        }
    }
}
