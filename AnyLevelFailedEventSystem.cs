/*
 * Reports game entities that gain the LevelFailed flag to listener objects held in
 * AnyLevelFailedListener components. Entities are collected as the flag is added and handled on
 * the next run, where Filter keeps only those still flagged.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyLevelFailedListener holder when any game entity gets the LevelFailed flag.
/// </summary>
public sealed class AnyLevelFailedEventSystem : ReactiveSystem<GameEntity> {

    private readonly IGroup<GameEntity> _listeners;
    private readonly List<GameEntity> _entityBuffer;
    private readonly List<IAnyLevelFailedListener> _listenerBuffer;

    public AnyLevelFailedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyLevelFailedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnyLevelFailedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.LevelFailed.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isLevelFailed;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // With two failed entities and one listener entity holding two listeners, four calls
            // are made, with both listeners called for the first entity before the second.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A null list makes AddRange throw.
                _listenerBuffer.AddRange(listenerEntity.anyLevelFailedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyLevelFailed(e);
                }
            }
        }
    }
}
