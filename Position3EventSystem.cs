/*
 * Reports a game entity's new Position3 value to the listeners stored on that entity whenever the
 * component is added. Filter requires both Position3 and a Position3Listener component at Execute
 * time.
 */
using Entitas;
using System.Collections.Generic;

public sealed class Position3EventSystem : ReactiveSystem<GameEntity> {

    private readonly List<IPosition3Listener> _listenerBuffer;

    public Position3EventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IPosition3Listener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Position3.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasPosition3 && entity.hasPosition3Listener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once so every listener in this pass receives the same position value.
            var component = e.position3;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.position3Listener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition3(e, component.Value);
            }
        }
    }
}
