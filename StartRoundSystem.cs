/*
 * Reacts when StartRound is added and, only if no round is already running, resets the score to 0
 * and marks a round started.
 */
using System.Collections.Generic;
using Entitas;

public sealed class StartRoundSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;

    public StartRoundSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.StartRound);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        // The round-started check keeps a repeated start request from wiping the score of a
        // running round.
        return entity.isStartRound && !_contexts.gameState.isRoundStarted;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        _contexts.gameState.ReplaceScore(0);
        _contexts.gameState.isRoundStarted = true;
    }
}
