/*
 * Tells every listener in the game context that an entity has been marked with the pending
 * geometry animation flag. Entities collected on flag addition pass Filter only if still flagged,
 * and each is then passed alone, with no component value, to each listener.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyPendingGeometryAnimationEventSystem : ReactiveSystem<GameEntity> {
    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IAnyPendingGeometryAnimationListener> _listenerBuffer;

    public AnyPendingGeometryAnimationEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyPendingGeometryAnimationListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyPendingGeometryAnimationListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.PendingGeometryAnimation.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isPendingGeometryAnimation;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Snapshotting the listener list into this reused buffer keeps callbacks that
                // change the same entity's listeners from altering the current loop, and avoids a
                // new list per call.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyPendingGeometryAnimationListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyPendingGeometryAnimation(e);
                }
            }
        }
    }
}
