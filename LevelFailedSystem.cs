/*
 * Fails the level once no shots remain and nothing is still resolving, then opens the fail popup
 * after one second.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;

public sealed class LevelFailedSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;

    public LevelFailedSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        // The collected entities themselves are ignored; each trigger only prompts a recheck of
        // context state.
        return context.CreateCollector(GameMatcher.RemainingShots.Added(), GameMatcher.NextPiece.Removed(), GameMatcher.Hit.Removed());
    }

    protected override bool Filter(GameEntity entity)
    {
        return true;
    }
    
    protected override void Execute(List<GameEntity> entities)
    {
        // Each guard waits for the last shot to settle, since a pending next piece or hit may
        // still change the outcome.
        if (_contexts.game.remainingShots.Value > 0 || _contexts.game.isLevelComplete || _contexts.game.isNextPiece || _contexts.game.hasHit)
        {
            return;
        }

        _contexts.game.isLevelFailed = true;

        DOVirtual.DelayedCall(1, () =>
        {
            _contexts.game.CreateGamePopup("LevelFailPopup");
        }).Play();
    }
}
