/*
 * Signals every listener in the audio context's AnyUpBeatListener group each time an audio entity
 * gains the UpBeat flag. Only the entity is passed on, as the flag holds no value.
 */
using Entitas;
using System.Collections.Generic;

public sealed class AnyUpBeatEventSystem : ReactiveSystem<AudioEntity> {

    private readonly IGroup<AudioEntity> _listeners;
    private readonly List<AudioEntity> _entityBuffer;
    private readonly List<IAnyUpBeatListener> _listenerBuffer;

    public AnyUpBeatEventSystem(Contexts contexts) : base(contexts.audio) {
        _listeners = contexts.audio.GetGroup(AudioMatcher.AnyUpBeatListener);
        _entityBuffer = new List<AudioEntity>();
        _listenerBuffer = new List<IAnyUpBeatListener>();
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context) {
        return context.CreateCollector(AudioMatcher.UpBeat.Added());
    }

    protected override bool Filter(AudioEntity entity) {
        // Entities whose UpBeat flag was cleared between collection and Execute are ignored.
        return entity.isUpBeat;
    }

    protected override void Execute(List<AudioEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // This buffered copy keeps enumeration valid if a listener unregisters mid-loop.
                _listenerBuffer.AddRange(listenerEntity.anyUpBeatListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUpBeat(e);
                }
            }
        }
    }
}
