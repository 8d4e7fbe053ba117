/*
 * Forwards each new or replaced SafeArea on app entities to every IAnySafeAreaListener in the
 * AnySafeAreaListener group, unpacking the component into four ints. Several replaces before a run
 * collapse into one call per listener that carries the latest values.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnySafeAreaListener holder when any app entity gets SafeArea added or replaced.
/// </summary>
public sealed class AnySafeAreaEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnySafeAreaListener> _listenerBuffer;

    public AnySafeAreaEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnySafeAreaListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnySafeAreaListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.SafeArea.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasSafeArea;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            var component = e.safeArea;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anySafeAreaListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Arguments go in the component's own order: Top, Bottom, Left, Right. For
                    // example, a SafeArea of 44, 34, 0, 0 arrives as OnAnySafeArea(e, 44, 34, 0,
                    // 0).
                    listener.OnAnySafeArea(e, component.Top, component.Bottom, component.Left, component.Right);
                }
            }
        }
    }
}
