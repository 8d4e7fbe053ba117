/*
 * Delivers each new or replaced Progress value on app entities to every IAnyProgressListener held
 * in the AnyProgressListener group. Removing Progress is never reported here, because the trigger
 * watches only additions and Filter rejects entities that lack the component.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyProgressListener holder when any app entity gets Progress added or replaced.
/// </summary>
public sealed class AnyProgressEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyProgressListener> _listenerBuffer;

    public AnyProgressEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyProgressListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyProgressListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Progress.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasProgress;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            // Progress is read once per changed entity. If it is replaced with 0.3 and then 0.5
            // before the system runs, the collector holds the entity once and every listener sees
            // only 0.5.
            var component = e.progress;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyProgressListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyProgress(e, component.Value);
                }
            }
        }
    }
}
