/*
 * Each frame, polls every entity that holds a beat counter against one shared DSP time reading.
 * For each counter whose beat has come due, it creates a new audio entity flagged with that
 * counter's beat type.
 */
using Entitas;
using UnityEngine;

public sealed class BeatCounterSystem : IExecuteSystem
{
    readonly Contexts _contexts;
    readonly IGroup<AudioEntity> _beatCounters;

    public BeatCounterSystem(Contexts contexts)
    {
        _contexts = contexts;
        _beatCounters = contexts.audio.GetGroup(AudioMatcher.BeatCounter);
    }

    public void Execute()
    {
        var dspTime = (float) AudioSettings.dspTime;
        
        foreach (var entity in _beatCounters)
        {
            var beatCounter = entity.beatCounter.value;
            // CheckBeat moves forward one period per call, so a counter that has fallen behind
            // catches up by one beat per frame.
            if (!beatCounter.CheckBeat(dspTime)) continue;

            switch (beatCounter.BeatType)
            {
                case BeatType.OffBeat: _contexts.audio.CreateEntity().isOffBeat = true; break;
                case BeatType.OnBeat: _contexts.audio.CreateEntity().isOnBeat = true; break;
                case BeatType.UpBeat: _contexts.audio.CreateEntity().isUpBeat = true; break;
                case BeatType.DownBeat: _contexts.audio.CreateEntity().isDownBeat = true; break;
            }
        }
    }
}
