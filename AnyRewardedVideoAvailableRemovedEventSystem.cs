/*
 * Counterpart to the set-flag system. Its collector records app entities that lose
 * RewardedVideoAvailable, and Execute hands each one to every
 * IAnyRewardedVideoAvailableRemovedListener found on the entities of the matching group. The
 * entity passed to listeners no longer holds the flag, so listeners can only learn which entity
 * changed.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyRewardedVideoAvailableRemovedListener holder when any app entity loses the
/// RewardedVideoAvailable flag.
/// </summary>
public sealed class AnyRewardedVideoAvailableRemovedEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyRewardedVideoAvailableRemovedListener> _listenerBuffer;

    public AnyRewardedVideoAvailableRemovedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyRewardedVideoAvailableRemovedListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyRewardedVideoAvailableRemovedListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.RewardedVideoAvailable.Removed());
    }

    protected override bool Filter(AppEntity entity) {
        // Keeps only entities that are still without the flag. An entity cleared and then set
        // again before Execute is skipped, which matches the rule on the added side.
        return !entity.isRewardedVideoAvailable;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyRewardedVideoAvailableRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRewardedVideoAvailableRemoved(e);
                }
            }
        }
    }
}
