/*
 * Destroys each entity that has the Continue component whenever the cleanup phase runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyContinueGameSystem : ICleanupSystem {

    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity> _buffer = new List<GameEntity>();

    public DestroyContinueGameSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.Continue);
    }

    public void Cleanup() {
        // Iterates a copy held in the reused buffer, because Destroy takes each entity out of the
        // group being read.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
