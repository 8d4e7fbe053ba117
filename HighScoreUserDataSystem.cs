/*
 * Persists the high score through PlayerPrefs. Initialize loads the stored value, or 0 if the key
 * is missing, into the game-state context, and every later high-score change is written back.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class HighScoreUserDataSystem : ReactiveSystem<GameStateEntity>, IInitializeSystem {

    readonly Contexts _contexts;

    public HighScoreUserDataSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.HighScore);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasHighScore;
    }

    public void Initialize() {
        // Setting the high score here is also collected by this system, so the loaded value is
        // written back on the first execute.
        int highScore = PlayerPrefs.GetInt("Game.HighScore", 0);
        _contexts.gameState.SetHighScore(highScore);
    }

    protected override void Execute(List<GameStateEntity> entities) {
        PlayerPrefs.SetInt("Game.HighScore", _contexts.gameState.highScore.Value);
    }
}
