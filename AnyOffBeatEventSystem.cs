/*
 * Collects audio entities on which the OffBeat flag appears and, once per run, calls OnAnyOffBeat
 * for each of them on each listener held in the AnyOffBeatListener group. The group's entities and
 * each listener list are both copied into reusable buffers before looping, so callbacks may change
 * either one without invalidating the iteration.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyOffBeatListener holder when any audio entity gets the OffBeat flag.
/// </summary>
public sealed class AnyOffBeatEventSystem : ReactiveSystem<AudioEntity> {

    private readonly IGroup<AudioEntity> _listeners;
    private readonly List<AudioEntity> _entityBuffer;
    private readonly List<IAnyOffBeatListener> _listenerBuffer;

    public AnyOffBeatEventSystem(Contexts contexts) : base(contexts.audio) {
        _listeners = contexts.audio.GetGroup(AudioMatcher.AnyOffBeatListener);
        _entityBuffer = new List<AudioEntity>();
        _listenerBuffer = new List<IAnyOffBeatListener>();
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context) {
        return context.CreateCollector(AudioMatcher.OffBeat.Added());
    }

    protected override bool Filter(AudioEntity entity) {
        // Skips entities whose flag is already gone again by the time the system runs.
        return entity.isOffBeat;
    }

    protected override void Execute(List<AudioEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyOffBeatListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyOffBeat(e);
                }
            }
        }
    }
}
