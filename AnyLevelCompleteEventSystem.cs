/*
 * Passes game entities that gain the LevelComplete flag to listener objects stored on game
 * entities with AnyLevelCompleteListener. Added flags are collected between runs, Filter drops
 * entities that have lost the flag again, and Execute calls each listener once per remaining
 * entity.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyLevelCompleteListener holder when any game entity gets the LevelComplete flag.
/// </summary>
public sealed class AnyLevelCompleteEventSystem : ReactiveSystem<GameEntity> {

    private readonly IGroup<GameEntity> _listeners;
    private readonly List<GameEntity> _entityBuffer;
    private readonly List<IAnyLevelCompleteListener> _listenerBuffer;

    public AnyLevelCompleteEventSystem(Contexts contexts) : base(contexts.game) {
        // The group is queried afresh for each flagged entity in Execute, so it reflects changes
        // made by earlier callbacks.
        _listeners = contexts.game.GetGroup(GameMatcher.AnyLevelCompleteListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyLevelCompleteListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.LevelComplete.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isLevelComplete;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The buffer is cleared and refilled per listener entity, and the copy keeps
                // iteration independent of the stored list.
                _listenerBuffer.AddRange(listenerEntity.anyLevelCompleteListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyLevelComplete(e);
                }
            }
        }
    }
}
