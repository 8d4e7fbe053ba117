/*
 * Sends StartLevel additions in the input context to all entities in the AnyStartLevelListener
 * group. Collected entities are re-checked by Filter at Execute time. Each listener on every
 * listener entity then receives the entity and its StartLevel value.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AnyStartLevelEventSystem : ReactiveSystem<InputEntity> {

    private readonly IGroup<InputEntity> _listeners;
    private readonly List<InputEntity> _entityBuffer;
    private readonly List<IAnyStartLevelListener> _listenerBuffer;

    public AnyStartLevelEventSystem(Contexts contexts) : base(contexts.input) {
        _listeners = contexts.input.GetGroup(InputMatcher.AnyStartLevelListener);
        _entityBuffer = new List<InputEntity>();
        _listenerBuffer = new List<IAnyStartLevelListener>();
    }

    protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context) {
        return context.CreateCollector(InputMatcher.StartLevel.Added());
    }

    protected override bool Filter(InputEntity entity) {
        // The component may be gone by the time Execute runs, and such entities are skipped.
        return entity.hasStartLevel;
    }

    protected override void Execute(List<InputEntity> entities) {
        foreach (var e in entities) {
            var component = e.startLevel;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listeners are copied into the reused buffer so callbacks can change the
                // listener list without disturbing this loop.
                _listenerBuffer.AddRange(listenerEntity.anyStartLevelListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyStartLevel(e, component.Value);
                }
            }
        }
    }
}
