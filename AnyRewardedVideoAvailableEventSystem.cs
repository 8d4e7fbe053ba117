/*
 * Watches app entities for the RewardedVideoAvailable flag being set, and calls
 * OnAnyRewardedVideoAvailable with that entity on each listener of each entity in the matching
 * listener group. The isRewardedVideoAvailable setter only adds the component when the flag was
 * clear, so writing true twice produces no second event.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyRewardedVideoAvailableListener holder when any app entity gets the
/// RewardedVideoAvailable flag.
/// </summary>
public sealed class AnyRewardedVideoAvailableEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyRewardedVideoAvailableListener> _listenerBuffer;

    public AnyRewardedVideoAvailableEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyRewardedVideoAvailableListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyRewardedVideoAvailableListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.RewardedVideoAvailable.Added());
    }

    protected override bool Filter(AppEntity entity) {
        // A flag that is set and then cleared before the system runs reaches the collector but is
        // dropped here, so listeners never see a true that has already gone.
        return entity.isRewardedVideoAvailable;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyRewardedVideoAvailableListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRewardedVideoAvailable(e);
                }
            }
        }
    }
}
