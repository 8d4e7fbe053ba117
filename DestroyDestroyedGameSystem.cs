/*
 * Destroys each entity marked with the Destroyed component whenever the cleanup phase runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyDestroyedGameSystem : ICleanupSystem {

    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity> _buffer = new List<GameEntity>();

    public DestroyDestroyedGameSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.Destroyed);
    }

    public void Cleanup() {
        // The buffer copy keeps the loop stable while each Destroy removes an entity from the
        // group, and reusing the list avoids a new allocation per run.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
