/*
 * When a Continue flag entity appears, revives a failed level by clearing LevelFailed and granting
 * the configured extra shots.
 */
using System.Collections.Generic;
using Entitas;

public class ContinueSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;

    public ContinueSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Continue);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.isContinue;
    }

    protected override void Execute(List<GameEntity> entities)
    { 
        _contexts.game.isLevelFailed = false;
        // Replacing the shots also re-triggers LevelFailedSystem's collector; with a positive
        // count, that system returns without failing again.
        _contexts.game.ReplaceRemainingShots(_contexts.config.game.ContinueExtraShots);
    }
}
