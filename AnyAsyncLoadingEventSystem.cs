/*
 * Passes each app entity that gains the AsyncLoading flag to the listener objects stored on
 * AnyAsyncLoadingListener entities. Entities are collected as the flag is added, but Execute runs
 * later, so Filter confirms the flag is still present before any call.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyAsyncLoadingListener holder when any app entity gets the AsyncLoading flag.
/// </summary>
public sealed class AnyAsyncLoadingEventSystem : ReactiveSystem<AppEntity> {

    /// <summary>
    /// This group holds the app entities that currently have AnyAsyncLoadingListener, and it
    /// updates as entities gain or lose that component.
    /// </summary>
    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyAsyncLoadingListener> _listenerBuffer;

    public AnyAsyncLoadingEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAsyncLoadingListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAsyncLoadingListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AsyncLoading.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.isAsyncLoading;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyAsyncLoadingListener.value);
                // Listeners receive the flagged entity, not the entity that holds them.
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyAsyncLoading(e);
                }
            }
        }
    }
}
