/*
 * Notifies the listeners stored on a game entity when that entity gains the TopModal flag;
 * TopModalRemovedEventSystem handles the opposite change.
 */
using Entitas;
using System.Collections.Generic;

public sealed class TopModalEventSystem : ReactiveSystem<GameEntity> {

    private readonly List<ITopModalListener> _listenerBuffer;

    public TopModalEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ITopModalListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TopModal.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Both checks run at Execute time: the flag must still be set and the entity must carry
        // its own TopModalListener list.
        return entity.isTopModal && entity.hasTopModalListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.topModalListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTopModal(e);
            }
        }
    }
}
