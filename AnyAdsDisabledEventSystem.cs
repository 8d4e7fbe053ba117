/*
 * Relays the AdsDisabled flag being set on app entities to listener objects stored on other app
 * entities. The collector gathers flagged entities between runs, Filter drops any that have lost
 * the flag again, and Execute calls every listener once per collected entity.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyAdsDisabledListener holder when any app entity gets the AdsDisabled flag.
/// </summary>
public sealed class AnyAdsDisabledEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyAdsDisabledListener> _listenerBuffer;

    public AnyAdsDisabledEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyAdsDisabledListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyAdsDisabledListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AdsDisabled.Added());
    }

    /// <summary>
    /// Rechecks the flag because it can be removed after collection, and such entities get no call.
    /// </summary>
    protected override bool Filter(AppEntity entity) {
        return entity.areAdsDisabled;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying into the buffer lets a listener change the stored list during its own
                // call without breaking this loop.
                _listenerBuffer.AddRange(listenerEntity.anyAdsDisabledListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyAdsDisabled(e);
                }
            }
        }
    }
}
