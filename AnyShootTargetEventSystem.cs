/*
 * Sends every ShootTarget addition in the game context to all IAnyShootTargetListener instances
 * held by listener entities, passing the changed entity with its Position and View. The collector
 * gathers the entities and Filter rechecks them. Execute then sends each one to the listeners of
 * every listener entity in turn.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyShootTargetEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IAnyShootTargetListener> _listenerBuffer;

    public AnyShootTargetEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyShootTargetListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyShootTargetListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShootTarget.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Leaves out entities whose ShootTarget was removed after they were collected, because
        // Execute reads that component's fields.
        return entity.hasShootTarget;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.shootTarget;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyShootTargetListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShootTarget(e, component.Position, component.View);
                }
            }
        }
    }
}
