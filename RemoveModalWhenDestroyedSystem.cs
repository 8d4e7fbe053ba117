/*
 * Clears the Modal flag on destroyed modal entities. The remove-modal systems collect that removal
 * and pop the entity from its stack.
 */
using Entitas;
using System.Collections.Generic;

public sealed class RemoveModalWhenDestroyedSystem : ReactiveSystem<GameEntity> {
    public RemoveModalWhenDestroyedSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) =>
        context.CreateCollector(GameMatcher.Destroyed);

    /// <summary>
    /// Only entities still flagged modal are handled, so a destroyed entity already popped is
    /// ignored.
    /// </summary>
    protected override bool Filter(GameEntity entity) => entity.isDestroyed && entity.isModal;

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            e.isModal = false;
        }
    }
}
