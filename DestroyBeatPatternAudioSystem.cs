/*
 * Destroys each audio entity in the BeatPattern group during cleanup. It iterates a buffered copy,
 * since destroying an entity takes it out of the group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyBeatPatternAudioSystem : ICleanupSystem {

    readonly IGroup<AudioEntity> _group;
    readonly List<AudioEntity> _buffer = new List<AudioEntity>();

    public DestroyBeatPatternAudioSystem(Contexts contexts) {
        _group = contexts.audio.GetGroup(AudioMatcher.BeatPattern);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
