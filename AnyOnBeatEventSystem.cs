/*
 * Works the same way as the other audio flag systems, keyed to OnBeat. The collector gathers
 * entities that gain the flag, Filter keeps those still flagged, and Execute calls
 * OnAnyOnBeat(entity) on every registered listener.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyOnBeatListener holder when any audio entity gets the OnBeat flag.
/// </summary>
public sealed class AnyOnBeatEventSystem : ReactiveSystem<AudioEntity> {

    private readonly IGroup<AudioEntity> _listeners;
    private readonly List<AudioEntity> _entityBuffer;
    private readonly List<IAnyOnBeatListener> _listenerBuffer;

    public AnyOnBeatEventSystem(Contexts contexts) : base(contexts.audio) {
        _listeners = contexts.audio.GetGroup(AudioMatcher.AnyOnBeatListener);
        _entityBuffer = new List<AudioEntity>();
        _listenerBuffer = new List<IAnyOnBeatListener>();
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context) {
        return context.CreateCollector(AudioMatcher.OnBeat.Added());
    }

    protected override bool Filter(AudioEntity entity) {
        return entity.isOnBeat;
    }

    protected override void Execute(List<AudioEntity> entities) {
        foreach (var e in entities) {
            // GetEntities refills the shared buffer from the group on each outer pass, so a
            // listener entity added by a callback takes part from the next changed entity on.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyOnBeatListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyOnBeat(e);
                }
            }
        }
    }
}
