/*
 * Saves the muted flag in PlayerPrefs under a fixed key, writing 1 for muted and 0 otherwise.
 * Initialize loads it at startup, and a missing key means unmuted. A loaded true value is also
 * picked up by the collector, so it is written back on the first Execute.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class MutedUserDataSystem : ReactiveSystem<AudioEntity>, IInitializeSystem
{
    const string Key = "GameKit.Audio.Muted";

    readonly Contexts _contexts;

    public MutedUserDataSystem(Contexts contexts) : base(contexts.audio)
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

    public void Initialize()
    {
        var muted = PlayerPrefs.GetInt(Key, 0) == 1;
        _contexts.audio.isMuted = muted;
    }

    protected override void Execute(List<AudioEntity> entities)
    {
        PlayerPrefs.SetInt(Key, _contexts.audio.isMuted ? 1 : 0);
    }
}
