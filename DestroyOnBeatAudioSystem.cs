/*
 * Destroys each audio entity carrying OnBeat during cleanup. It loops over a filled _buffer rather
 * than the group, which shrinks with each Destroy.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyOnBeatAudioSystem : ICleanupSystem {

    readonly IGroup<AudioEntity> _group;
    readonly List<AudioEntity> _buffer = new List<AudioEntity>();

    public DestroyOnBeatAudioSystem(Contexts contexts) {
        _group = contexts.audio.GetGroup(AudioMatcher.OnBeat);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
