/*
 * Passes each app entity that loses the AsyncLoading flag to listener objects stored in
 * AnyAsyncLoadingRemovedListener components. Removals are collected as they happen and handled on
 * the next run, when Filter keeps only entities still without the flag.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyAsyncLoadingRemovedListener holder when any app entity loses the AsyncLoading
/// flag.
/// </summary>
public sealed class AnyAsyncLoadingRemovedEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyAsyncLoadingRemovedListener> _listenerBuffer;

    public AnyAsyncLoadingRemovedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAsyncLoadingRemovedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAsyncLoadingRemovedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AsyncLoading.Removed());
    }

    protected override bool Filter(AppEntity entity) {
        // For example, if the flag is removed and then re-added before the run, the entity is
        // flagged again, so it is dropped and no listener hears of it.
        return !entity.isAsyncLoading;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copy protects the loop from listeners that unsubscribe while being called.
                _listenerBuffer.AddRange(listenerEntity.anyAsyncLoadingRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyAsyncLoadingRemoved(e);
                }
            }
        }
    }
}
