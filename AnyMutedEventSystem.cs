/*
 * Reacts to the Muted flag being set on audio entities and fans each such entity out to the
 * listener lists found in the AnyMutedListener group, passing only the entity. Entities are
 * handled in collection order, and for each one every listener entity, and every listener in its
 * list, is called in turn.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyMutedListener holder when any audio entity gets the Muted flag.
/// </summary>
public sealed class AnyMutedEventSystem : ReactiveSystem<AudioEntity> {

    private readonly IGroup<AudioEntity> _listeners;
    private readonly List<AudioEntity> _entityBuffer;
    private readonly List<IAnyMutedListener> _listenerBuffer;

    public AnyMutedEventSystem(Contexts contexts) : base(contexts.audio) {
        _listeners = contexts.audio.GetGroup(AudioMatcher.AnyMutedListener);
        _entityBuffer = new List<AudioEntity>();
        _listenerBuffer = new List<IAnyMutedListener>();
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context) {
        return context.CreateCollector(AudioMatcher.Muted.Added());
    }

    /// <summary>
    /// A flag that is set and then cleared again before the system runs is still collected, but it
    /// is dropped here, so no call is made.
    /// </summary>
    protected override bool Filter(AudioEntity entity) {
        return entity.isMuted;
    }

    protected override void Execute(List<AudioEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyMutedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyMuted(e);
                }
            }
        }
    }
}
