/*
 * Sends the CurrentLevel value of game entities to listener objects stored in
 * AnyCurrentLevelListener components on game entities. Entities are collected when CurrentLevel is
 * added and checked in Filter, and in Execute each entity's Value is passed with the entity to
 * every listener.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyCurrentLevelListener holder when any game entity gets CurrentLevel added or
/// replaced.
/// </summary>
public sealed class AnyCurrentLevelEventSystem : ReactiveSystem<GameEntity> {

    private readonly IGroup<GameEntity> _listeners;
    private readonly List<GameEntity> _entityBuffer;
    private readonly List<IAnyCurrentLevelListener> _listenerBuffer;

    public AnyCurrentLevelEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyCurrentLevelListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyCurrentLevelListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.CurrentLevel.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Guards the component read in Execute, so entities whose CurrentLevel was removed after
        // collection get no call.
        return entity.hasCurrentLevel;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The Value is taken as of this run, not as of collection.
            var component = e.currentLevel;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyCurrentLevelListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyCurrentLevel(e, component.Value);
                }
            }
        }
    }
}
