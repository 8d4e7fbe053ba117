/*
 * Reports each removal of TutorialStage in the game context to every
 * IAnyTutorialStageRemovedListener on every listener entity. Only the entity is passed, because
 * the component is already gone.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyTutorialStageRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IAnyTutorialStageRemovedListener> _listenerBuffer;

    public AnyTutorialStageRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyTutorialStageRemovedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyTutorialStageRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TutorialStage.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // This is the reverse of the added case. An entity that regained TutorialStage before
        // execution is skipped, so listeners only hear about entities that still lack it.
        return !entity.hasTutorialStage;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The listener group is read again for each removed entity, so a listener entity added
            // during an earlier callback is seen by later ones.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyTutorialStageRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyTutorialStageRemoved(e);
                }
            }
        }
    }
}
