/*
 * Tells every registered listener that a game entity lost the pending geometry animation flag.
 * Removal triggers the collector, and Filter then discards entities flagged again before the run,
 * so listeners never get an entity that carries the flag at that point.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyPendingGeometryAnimationRemovedEventSystem : ReactiveSystem<GameEntity> {
    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IAnyPendingGeometryAnimationRemovedListener> _listenerBuffer;

    public AnyPendingGeometryAnimationRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyPendingGeometryAnimationRemovedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyPendingGeometryAnimationRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.PendingGeometryAnimation.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.isPendingGeometryAnimation;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The inner loops run over _entityBuffer, a copy of the group filled by GetEntities,
            // so listener entities created or destroyed during callbacks do not change this pass.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyPendingGeometryAnimationRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyPendingGeometryAnimationRemoved(e);
                }
            }
        }
    }
}
