/*
 * Tells listener objects on audio entities about each audio entity that gains the DownBeat flag.
 * Flagged entities are collected between runs, and Execute calls every listener of every
 * AnyDownBeatListener entity once per entity that still has the flag.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyDownBeatListener holder when any audio entity gets the DownBeat flag.
/// </summary>
public sealed class AnyDownBeatEventSystem : ReactiveSystem<AudioEntity> {

    private readonly IGroup<AudioEntity> _listeners;
    private readonly List<AudioEntity> _entityBuffer;
    private readonly List<IAnyDownBeatListener> _listenerBuffer;

    public AnyDownBeatEventSystem(Contexts contexts) : base(contexts.audio) {
        _listeners = contexts.audio.GetGroup(AudioMatcher.AnyDownBeatListener);
        _entityBuffer = new List<AudioEntity>();
        _listenerBuffer = new List<IAnyDownBeatListener>();
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context) {
        return context.CreateCollector(AudioMatcher.DownBeat.Added());
    }

    protected override bool Filter(AudioEntity entity) {
        // Entities whose flag was cleared before the run are skipped.
        return entity.isDownBeat;
    }

    protected override void Execute(List<AudioEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The list is copied so a listener removing itself during its call does not
                // disturb the iteration.
                _listenerBuffer.AddRange(listenerEntity.anyDownBeatListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyDownBeat(e);
                }
            }
        }
    }
}
