/*
 * Sends each entity's own IRotationListener instances the new rotation Value whenever that entity
 * gains a Rotation component. Entities without a RotationListener component are collected but
 * filtered out, so they are never notified.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RotationEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IRotationListener> _listenerBuffer;

    public RotationEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IRotationListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Rotation.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasRotation && entity.hasRotationListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.rotation;
            // Clearing first matters because the buffer is shared across entities. Without it, the
            // listeners of an earlier entity would be called again.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.rotationListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRotation(e, component.Value);
            }
        }
    }
}
