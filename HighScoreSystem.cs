/*
 * Raises the unique high score in the game-state context whenever the unique score changes to a
 * value above it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HighScoreSystem : ReactiveSystem<GameStateEntity> {

    readonly Contexts _contexts;

    public HighScoreSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Score);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasScore;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        // Both unique components must exist here; HighScoreUserDataSystem sets the high score at
        // initialize. With a high score of 120, a score of 150 replaces it, while 120 or less
        // leaves it unchanged.
        int highScore = _contexts.gameState.highScore.Value;
        int score = _contexts.gameState.score.Value;

        if(score > highScore) {
            _contexts.gameState.ReplaceHighScore(score);
        }
    }
}
