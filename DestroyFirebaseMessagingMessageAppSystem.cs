/*
 * Destroys each app entity that holds a FirebaseMessagingMessage component whenever Cleanup runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyFirebaseMessagingMessageAppSystem : ICleanupSystem {

    readonly IGroup<AppEntity> _group;
    readonly List<AppEntity> _buffer = new List<AppEntity>();

    public DestroyFirebaseMessagingMessageAppSystem(Contexts contexts) {
        // The group is fetched once here and then keeps tracking matching entities as they are
        // added or changed.
        _group = contexts.app.GetGroup(AppMatcher.FirebaseMessagingMessage);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
