/*
 * Relays the AdsDisabled flag being cleared on app entities to listener objects kept on other app
 * entities. A collected entity passes Filter only if it is still unflagged, and Execute then calls
 * each listener of each listener entity once per such entity.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyAdsDisabledRemovedListener holder when any app entity loses the AdsDisabled flag.
/// </summary>
public sealed class AnyAdsDisabledRemovedEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyAdsDisabledRemovedListener> _listenerBuffer;

    public AnyAdsDisabledRemovedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAdsDisabledRemovedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAdsDisabledRemovedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AdsDisabled.Removed());
    }

    protected override bool Filter(AppEntity entity) {
        // An entity that is flagged again before this system runs is skipped, so no removal is
        // reported.
        return !entity.areAdsDisabled;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // The list is copied first so listeners may unsubscribe during their own call.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyAdsDisabledRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyAdsDisabledRemoved(e);
                }
            }
        }
    }
}
