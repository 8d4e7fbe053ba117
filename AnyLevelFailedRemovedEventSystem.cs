/*
 * Reports game entities that lose the LevelFailed flag to listener objects in
 * AnyLevelFailedRemovedListener components. Removals are collected, then on the next run Filter
 * keeps entities that are still unflagged and Execute passes each one to every listener.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyLevelFailedRemovedListener holder when any game entity loses the LevelFailed
/// flag.
/// </summary>
public sealed class AnyLevelFailedRemovedEventSystem : ReactiveSystem<GameEntity> {

    private readonly IGroup<GameEntity> _listeners;
    private readonly List<GameEntity> _entityBuffer;
    private readonly List<IAnyLevelFailedRemovedListener> _listenerBuffer;

    public AnyLevelFailedRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyLevelFailedRemovedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyLevelFailedRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.LevelFailed.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // A failure that is cleared and set again before the run leaves the entity flagged, so it
        // is skipped.
        return !entity.isLevelFailed;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The list is copied per listener entity so unsubscribing inside a callback leaves
                // this loop intact.
                _listenerBuffer.AddRange(listenerEntity.anyLevelFailedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Listeners get the entity that lost the flag.
                    listener.OnAnyLevelFailedRemoved(e);
                }
            }
        }
    }
}
