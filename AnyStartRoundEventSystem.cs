/*
 * Notifies every listener on entities in the AnyStartRoundListener group whenever a game-state
 * entity gets the StartRound flag. StartRound carries no value, so listeners receive only the
 * entity. Filter drops entities whose flag was cleared again before Execute.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AnyStartRoundEventSystem : ReactiveSystem<GameStateEntity> {

    private readonly IGroup<GameStateEntity> _listeners;
    private readonly List<GameStateEntity> _entityBuffer;
    private readonly List<IAnyStartRoundListener> _listenerBuffer;

    public AnyStartRoundEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.AnyStartRoundListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IAnyStartRoundListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.StartRound.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isStartRound;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // GetEntities refills the shared _entityBuffer on each pass instead of allocating a
            // new array.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // This snapshot of the listeners means one that unsubscribes during its callback
                // does not break enumeration.
                _listenerBuffer.AddRange(listenerEntity.anyStartRoundListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyStartRound(e);
                }
            }
        }
    }
}
