/*
 * Notifies the listeners stored on a game entity when it loses the TopModal flag. The collector
 * fires on removal, and each listener receives only the entity.
 */
using Entitas;
using System.Collections.Generic;

public sealed class TopModalRemovedEventSystem : ReactiveSystem<GameEntity> {

    private readonly List<ITopModalRemovedListener> _listenerBuffer;

    public TopModalRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ITopModalRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TopModal.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // Skips entities whose flag came back before Execute, and those without a
        // TopModalRemovedListener component.
        return !entity.isTopModal && entity.hasTopModalRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The listeners are copied so callbacks can change the list mid-loop.
            _listenerBuffer.AddRange(e.topModalRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTopModalRemoved(e);
            }
        }
    }
}
