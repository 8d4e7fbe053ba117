/*
 * Broadcasts each setting of the AllScenesPreloaded flag in the app context to listener objects
 * held in AnyAllScenesPreloadedListener components. Flagged entities are gathered by the
 * collector, rechecked in Filter and handed one by one to every listener.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyAllScenesPreloadedListener holder when any app entity gets the AllScenesPreloaded
/// flag.
/// </summary>
public sealed class AnyAllScenesPreloadedEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyAllScenesPreloadedListener> _listenerBuffer;

    public AnyAllScenesPreloadedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAllScenesPreloadedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAllScenesPreloadedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AllScenesPreloaded.Added());
    }

    protected override bool Filter(AppEntity entity) {
        // Drops entities whose flag was cleared since they were collected.
        return entity.areAllScenesPreloaded;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            // The group is read into the reused buffer again for each flagged entity, so the
            // buffer reflects group changes made by earlier callbacks.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyAllScenesPreloadedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyAllScenesPreloaded(e);
                }
            }
        }
    }
}
