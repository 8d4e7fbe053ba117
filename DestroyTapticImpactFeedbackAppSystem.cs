/*
 * Destroys every app entity with a TapticImpactFeedback component each time Cleanup runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyTapticImpactFeedbackAppSystem : ICleanupSystem {

    readonly IGroup<AppEntity> _group;
    readonly List<AppEntity> _buffer = new List<AppEntity>();

    public DestroyTapticImpactFeedbackAppSystem(Contexts contexts) {
        _group = contexts.app.GetGroup(AppMatcher.TapticImpactFeedback);
    }

    public void Cleanup() {
        // Iterating the buffer rather than the group keeps the loop valid while Destroy removes
        // entities, and an empty group does nothing.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
