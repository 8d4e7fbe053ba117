/*
 * Destroys each audio entity in the DownBeat group during cleanup. GetEntities refills _buffer, so
 * iteration does not touch the shrinking group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyDownBeatAudioSystem : ICleanupSystem {

    readonly IGroup<AudioEntity> _group;
    readonly List<AudioEntity> _buffer = new List<AudioEntity>();

    public DestroyDownBeatAudioSystem(Contexts contexts) {
        _group = contexts.audio.GetGroup(AudioMatcher.DownBeat);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
