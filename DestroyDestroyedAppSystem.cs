/*
 * Destroys each app entity marked Destroyed every time Cleanup runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyDestroyedAppSystem : ICleanupSystem {

    readonly IGroup<AppEntity> _group;
    readonly List<AppEntity> _buffer = new List<AppEntity>();

    public DestroyDestroyedAppSystem(Contexts contexts) {
        _group = contexts.app.GetGroup(AppMatcher.Destroyed);
    }

    public void Cleanup() {
        // The reused buffer holds a snapshot of the group, so destroying entities mid-loop does
        // not disturb the loop.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
