/*
 * Cleanup system that destroys every audio entity holding an Audio component. It walks a copy in
 * _buffer, because Destroy strips components and so shrinks the group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyAudioAudioSystem : ICleanupSystem {

    readonly IGroup<AudioEntity> _group;
    readonly List<AudioEntity> _buffer = new List<AudioEntity>();

    public DestroyAudioAudioSystem(Contexts contexts) {
        _group = contexts.audio.GetGroup(AudioMatcher.Audio);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
