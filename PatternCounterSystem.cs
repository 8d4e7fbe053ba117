/*
 * Each frame, polls every pattern counter against one DSP time reading. For each counter that
 * fires, it creates an audio entity flagged as a beat pattern. A counter that has fallen behind
 * emits at most one beat per frame.
 */
using Entitas;
using UnityEngine;

public sealed class PatternCounterSystem : IExecuteSystem
{
    readonly Contexts _contexts;
    readonly IGroup<AudioEntity> _patternCounters;

    public PatternCounterSystem(Contexts contexts)
    {
        _contexts = contexts;
        _patternCounters = contexts.audio.GetGroup(AudioMatcher.PatternCounter);
    }

    public void Execute()
    {
        var dspTime = (float) AudioSettings.dspTime;
        
        foreach (var entity in _patternCounters)
        {
            var patternCounter = entity.patternCounter;
            if (patternCounter.value.CheckBeat(dspTime))
            {
                _contexts.audio.CreateEntity().isBeatPattern = true;
            }
        }
    }
}
