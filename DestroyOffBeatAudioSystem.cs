/*
 * Cleanup pass that destroys every OffBeat audio entity. The loop runs over the _buffer snapshot
 * because each Destroy removes an entity from the group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyOffBeatAudioSystem : ICleanupSystem {

    readonly IGroup<AudioEntity> _group;
    readonly List<AudioEntity> _buffer = new List<AudioEntity>();

    public DestroyOffBeatAudioSystem(Contexts contexts) {
        _group = contexts.audio.GetGroup(AudioMatcher.OffBeat);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
