/*
 * Notifies listener objects on game entities when a game entity's CurrentLevel component is
 * removed. The collector records removals, Filter keeps entities that still lack the component at
 * run time, and Execute passes each one to every listener.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyCurrentLevelRemovedListener holder when any game entity has CurrentLevel removed.
/// </summary>
public sealed class AnyCurrentLevelRemovedEventSystem : ReactiveSystem<GameEntity> {

    private readonly IGroup<GameEntity> _listeners;
    private readonly List<GameEntity> _entityBuffer;
    private readonly List<IAnyCurrentLevelRemovedListener> _listenerBuffer;

    public AnyCurrentLevelRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyCurrentLevelRemovedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyCurrentLevelRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.CurrentLevel.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // If CurrentLevel was added back before the run, the entity is skipped and no removal is
        // reported.
        return !entity.hasCurrentLevel;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The snapshot copy lets callbacks edit the stored list mid-loop.
                _listenerBuffer.AddRange(listenerEntity.anyCurrentLevelRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    // No level value is passed, because the component is already gone.
                    listener.OnAnyCurrentLevelRemoved(e);
                }
            }
        }
    }
}
