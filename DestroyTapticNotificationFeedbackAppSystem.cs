/*
 * Destroys every app entity with a TapticNotificationFeedback component each time Cleanup runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyTapticNotificationFeedbackAppSystem : ICleanupSystem {

    readonly IGroup<AppEntity> _group;
    /// <summary>
    /// Reused on every Cleanup call so the entity list is not allocated anew each time.
    /// </summary>
    readonly List<AppEntity> _buffer = new List<AppEntity>();

    public DestroyTapticNotificationFeedbackAppSystem(Contexts contexts) {
        _group = contexts.app.GetGroup(AppMatcher.TapticNotificationFeedback);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
