/*
 * Tells every round-started listener about each game state entity that has just been flagged as
 * round started. Collection happens when the flag is added, Filter keeps only entities still
 * flagged at Execute, and the nested loops send each such entity to all listeners of all listener
 * entities.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyRoundStartedEventSystem : ReactiveSystem<GameStateEntity> {
    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IAnyRoundStartedListener> _listenerBuffer;

    public AnyRoundStartedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.AnyRoundStartedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IAnyRoundStartedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.RoundStarted.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isRoundStarted;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying into the cleared buffer gives each listener entity a fixed snapshot, so
                // a callback that changes this entity's listener list does not break the loop.
                _listenerBuffer.AddRange(listenerEntity.anyRoundStartedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRoundStarted(e);
                }
            }
        }
    }
}
