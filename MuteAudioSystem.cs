/*
 * Whenever the context-wide muted flag is added or removed, copies it onto both the app and the
 * game audio sources. Filter accepts every entity because after a removal the entity no longer has
 * the flag. Execute reads the current flag once.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MuteAudioSystem : ReactiveSystem<AudioEntity>
{
    readonly Contexts _contexts;

    public MuteAudioSystem(Contexts contexts) : base(contexts.audio)
    {
        _contexts = contexts;
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context)
    {
        return context.CreateCollector(AudioMatcher.Muted.AddedOrRemoved());
    }

    protected override bool Filter(AudioEntity entity)
    {
        return true;
    }

    protected override void Execute(List<AudioEntity> entities)
    {
        var muted = _contexts.audio.isMuted;
        _contexts.audio.appAudioSource.Value.mute = muted;
        _contexts.audio.gameAudioSource.Value.mute = muted;
    }
}
