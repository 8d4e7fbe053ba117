/*
 * Sends each game entity that gains a remaining shots component, together with its Value, to every
 * listener held by entities in the remaining-shots listener group. Filter keeps only entities that
 * still have the component when the system runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyRemainingShotsEventSystem : ReactiveSystem<GameEntity> {
    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IAnyRemainingShotsListener> _listenerBuffer;

    public AnyRemainingShotsEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyRemainingShotsListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyRemainingShotsListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.RemainingShots.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasRemainingShots;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity; with three listener entities of two listeners each, all six
            // calls receive this same component's Value.
            var component = e.remainingShots;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyRemainingShotsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRemainingShots(e, component.Value);
                }
            }
        }
    }
}
