/*
 * Forwards each app entity that gains a modal stack component to every registered listener. The
 * collector gathers such entities, Filter drops any that lost the component before the system
 * runs, and Execute calls each listener on every listener-group entity with the entity, its
 * Category and its Value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyModalStackEventSystem : ReactiveSystem<AppEntity> {
    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IAnyModalStackListener> _listenerBuffer;

    public AnyModalStackEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyModalStackListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyModalStackListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.ModalStack.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasModalStack;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            var component = e.modalStack;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // The listeners are copied into a cleared buffer first, so a callback that changes
                // this entity's listener list cannot disturb the loop in progress.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyModalStackListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyModalStack(e, component.Category, component.Value);
                }
            }
        }
    }
}
