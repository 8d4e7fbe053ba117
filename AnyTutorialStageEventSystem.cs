/*
 * Delivers each TutorialStage addition in the game context to every IAnyTutorialStageListener on
 * every listener entity, passing the changed entity and its Value. The collector records additions
 * and Filter drops entities that no longer have the component. Execute loops over the changed
 * entities, then over the listener entities.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyTutorialStageEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IAnyTutorialStageListener> _listenerBuffer;

    public AnyTutorialStageEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyTutorialStageListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyTutorialStageListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TutorialStage.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasTutorialStage;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.tutorialStage;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying the listener list lets a callback add or remove listeners on this entity
                // without changing the sequence being iterated.
                _listenerBuffer.AddRange(listenerEntity.anyTutorialStageListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyTutorialStage(e, component.Value);
                }
            }
        }
    }
}
