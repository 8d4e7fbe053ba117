/*
 * Tells every registered score listener in the game-state context when any entity gains a Score
 * component. Entitas collects those entities and Filter re-checks them when Execute runs. Each
 * entity that passes is then sent, with its score value, to every listener held by entities in the
 * AnyScoreListener group.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AnyScoreEventSystem : ReactiveSystem<GameStateEntity> {

    private readonly IGroup<GameStateEntity> _listeners;
    private readonly List<GameStateEntity> _entityBuffer;
    private readonly List<IAnyScoreListener> _listenerBuffer;

    public AnyScoreEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.AnyScoreListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IAnyScoreListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Score.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasScore;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.score;
            // Each triggered entity notifies every listener entity, so two scored entities and
            // three listeners give six calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyScoreListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyScore(e, component.Value);
                }
            }
        }
    }
}
