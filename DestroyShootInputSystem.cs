/*
 * Destroys each input entity that has a Shoot component at cleanup, so each shoot input lasts for
 * one run of the systems.
 */
using Entitas;
using System.Collections.Generic;

public sealed class DestroyShootInputSystem : ICleanupSystem {
    readonly IGroup<InputEntity> _group;
    readonly List<InputEntity> _buffer = new List<InputEntity>();

    public DestroyShootInputSystem(Contexts contexts) {
        _group = contexts.input.GetGroup(InputMatcher.Shoot);
    }

    public void Cleanup() {
        // GetEntities copies the group into the reused buffer, so destroying entities here does
        // not change the collection being looped over.
        foreach (InputEntity e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
