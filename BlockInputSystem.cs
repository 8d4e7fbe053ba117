/*
 * Copies the PendingGeometryAnimation flag into InputBlocked whenever that flag appears on or
 * disappears from the game context.
 */
using System.Collections.Generic;
using Entitas;

public class BlockInputSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;

    public BlockInputSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        // Reacting to removal as well as addition is what lifts the block again; with Added alone,
        // input would stay blocked after the first animation.
        return context.CreateCollector(GameMatcher.PendingGeometryAnimation.AddedOrRemoved());
    }

    protected override bool Filter(GameEntity entity)
    {
        return true;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // Input counts as blocked while a geometry animation is pending.
        _contexts.game.isInputBlocked = _contexts.game.isPendingGeometryAnimation;
    }
}
