/*
 * Destroys each GameState entity that has StartRound when cleanup runs, through one system
 * registered in a feature.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameStateCleanupSystems : Feature {

    public GameStateCleanupSystems(Contexts contexts) {
        Add(new DestroyStartRoundGameStateSystem(contexts));
    }
}

public sealed class DestroyStartRoundGameStateSystem : ICleanupSystem {

    readonly IGroup<GameStateEntity> _group;
    readonly List<GameStateEntity> _buffer = new List<GameStateEntity>();

    public DestroyStartRoundGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.StartRound);
    }

    public void Cleanup() {
        // Entities are copied into the reused buffer first, because destroying them removes them
        // from the group being iterated.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
