/*
 * Calls every pause listener when any game state entity gets the pause flag. Filter drops entities
 * whose flag was cleared again between collection and Execute, so listeners only hear about
 * entities still paused.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyPauseEventSystem : ReactiveSystem<GameStateEntity> {
    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IAnyPauseListener> _listenerBuffer;

    public AnyPauseEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.AnyPauseListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IAnyPauseListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Pause.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isPause;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Each changed entity goes to all listeners on all listener entities; for example, two
            // paused entities and three listener entities holding one listener each make six
            // calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyPauseListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyPause(e);
                }
            }
        }
    }
}
