/*
 * Destroys every app entity with a TapticSelectionFeedback component each time Cleanup runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyTapticSelectionFeedbackAppSystem : ICleanupSystem {

    readonly IGroup<AppEntity> _group;
    readonly List<AppEntity> _buffer = new List<AppEntity>();

    public DestroyTapticSelectionFeedbackAppSystem(Contexts contexts) {
        _group = contexts.app.GetGroup(AppMatcher.TapticSelectionFeedback);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            // Destroying an entity also removes it from the group, which is why the loop walks the
            // buffer.
            e.Destroy();
        }
    }
}
