/*
 * Cleanup pass that destroys all UpBeat audio entities. It works from the _buffer copy, since
 * Destroy removes each entity from the live group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyUpBeatAudioSystem : ICleanupSystem {

    readonly IGroup<AudioEntity> _group;
    readonly List<AudioEntity> _buffer = new List<AudioEntity>();

    public DestroyUpBeatAudioSystem(Contexts contexts) {
        _group = contexts.audio.GetGroup(AudioMatcher.UpBeat);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
