/*
 * Reacts when the unique music component is added or replaced. If it has a clip, it assigns that
 * clip to its audio source and plays it; if the clip is null, it stops that source. It reads the
 * context-level component rather than the collected entities, so several triggers in one frame act
 * only once, on the latest value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MusicSystem : ReactiveSystem<AudioEntity>
{
    readonly Contexts _contexts;

    public MusicSystem(Contexts contexts) : base(contexts.audio)
    {
        _contexts = contexts;
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context)
    {
        return context.CreateCollector(AudioMatcher.Music);
    }

    protected override bool Filter(AudioEntity entity)
    {
        return entity.hasMusic;
    }

    protected override void Execute(List<AudioEntity> entities)
    {
        var musicComponent = _contexts.audio.music;

        if (musicComponent.AudioClip != null)
        {
            musicComponent.AudioSource.clip = musicComponent.AudioClip;
            musicComponent.AudioSource.Play();
        }
        else
        {
            musicComponent.AudioSource.Stop();
        }
    }
}
