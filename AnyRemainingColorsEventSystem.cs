/*
 * Passes the remaining colors value of each game state entity that gains that component to every
 * remaining-colors listener. The component is read once per entity before the listener loops, so
 * all listeners for that entity receive the Value read at that point.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyRemainingColorsEventSystem : ReactiveSystem<GameStateEntity> {
    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IAnyRemainingColorsListener> _listenerBuffer;

    public AnyRemainingColorsEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.AnyRemainingColorsListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IAnyRemainingColorsListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.RemainingColors.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // An entity queued by the collector can lose the component before Execute; Filter drops it
        // here, so the remainingColors read in Execute does not meet a missing component.
        return entity.hasRemainingColors;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.remainingColors;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyRemainingColorsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRemainingColors(e, component.Value);
                }
            }
        }
    }
}
