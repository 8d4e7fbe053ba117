/*
 * Calls OnDestroyed on the listeners stored on a game entity once that same entity is flagged
 * Destroyed. Filter requires both the flag and a GameDestroyedListener component, so entities
 * nobody subscribed to are collected but skipped.
 */
using Entitas;
using System.Collections.Generic;

public sealed class GameDestroyedEventSystem : ReactiveSystem<GameEntity> {

    private readonly List<IGameDestroyedListener> _listenerBuffer;

    public GameDestroyedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameDestroyedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Destroyed.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isDestroyed && entity.hasGameDestroyedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The listeners are copied first so one can remove itself during OnDestroyed.
            _listenerBuffer.AddRange(e.gameDestroyedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}
