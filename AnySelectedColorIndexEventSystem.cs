/*
 * Notifies every listener held on any listener entity in the game context whenever some entity
 * gains a SelectedColorIndex component, passing that entity and its Value. The collector gathers
 * the changed entities, Filter drops any that lost the component before execution, and Execute
 * fans each one out to every listener entity. For example, two changed entities and three listener
 * entities give six listener batches.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnySelectedColorIndexEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    /// <summary>
    /// A reused list that is refilled with the listener group's current entities on each pass, so
    /// no new array is created for every changed entity.
    /// </summary>
    readonly List<GameEntity> _entityBuffer;
    readonly List<IAnySelectedColorIndexListener> _listenerBuffer;

    public AnySelectedColorIndexEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnySelectedColorIndexListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IAnySelectedColorIndexListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.SelectedColorIndex.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasSelectedColorIndex;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.selectedColorIndex;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anySelectedColorIndexListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySelectedColorIndex(e, component.Value);
                }
            }
        }
    }
}
