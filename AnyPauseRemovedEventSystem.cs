/*
 * Calls every pause-removed listener when the pause flag is taken off any game state entity. The
 * collector reacts to removal, and Filter skips entities that got the flag back before Execute, so
 * each callback sees an entity that is still unpaused.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyPauseRemovedEventSystem : ReactiveSystem<GameStateEntity> {
    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IAnyPauseRemovedListener> _listenerBuffer;

    public AnyPauseRemovedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.AnyPauseRemovedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IAnyPauseRemovedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Pause.Removed());
    }

    protected override bool Filter(GameStateEntity entity) {
        return !entity.isPause;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        // Collected entities arrive as one batch per run, and the listener group is re-read into
        // _entityBuffer for each of them.
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyPauseRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyPauseRemoved(e);
                }
            }
        }
    }
}
