/*
 * Plays each collected audio request as a one-shot while the context is not muted. It uses the
 * entity's volume, or 1 if it has none, and then sets the source's pitch from the entity, or 1 if
 * it has none.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class PlayAudioSystem : ReactiveSystem<AudioEntity>
{
    readonly Contexts _contexts;

    readonly HashSet<AudioClip> _alreadyPlayed = new HashSet<AudioClip>();

    public PlayAudioSystem(Contexts contexts) : base(contexts.audio)
    {
        _contexts = contexts;
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context)
    {
        return context.CreateCollector(AudioMatcher.Audio);
    }

    protected override bool Filter(AudioEntity entity)
    {
        // Requests made while muted are filtered out and skipped.
        return entity.hasAudio && !_contexts.audio.isMuted;
    }

    protected override void Execute(List<AudioEntity> entities)
    {
        foreach (var entity in entities)
        {
            var component = entity.audio;
            // Add returns false for a clip already played in this batch, so a clip requested
            // several times in one frame plays only once. The set is cleared after the loop so the
            // next batch starts empty.
            if (_alreadyPlayed.Add(component.AudioClip))
            {
                entity.audio.AudioSource.PlayOneShot(component.AudioClip, entity.hasVolume ? entity.volume.Value : 1.0f);
                entity.audio.AudioSource.pitch = entity.hasPitch ? entity.pitch.Value : 1.0f;
            }
        }

        _alreadyPlayed.Clear();
    }
}
