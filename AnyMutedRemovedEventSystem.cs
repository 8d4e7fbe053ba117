/*
 * Mirrors the Muted-added path. The collector fires when the flag is removed, the listeners come
 * from the AnyMutedRemovedListener group, and each one is called with the audio entity that lost
 * the flag.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyMutedRemovedListener holder when any audio entity loses the Muted flag.
/// </summary>
public sealed class AnyMutedRemovedEventSystem : ReactiveSystem<AudioEntity> {

    private readonly IGroup<AudioEntity> _listeners;
    private readonly List<AudioEntity> _entityBuffer;
    private readonly List<IAnyMutedRemovedListener> _listenerBuffer;

    public AnyMutedRemovedEventSystem(Contexts contexts) : base(contexts.audio) {
        _listeners = contexts.audio.GetGroup(AudioMatcher.AnyMutedRemovedListener);
        _entityBuffer = new List<AudioEntity>();
        _listenerBuffer = new List<IAnyMutedRemovedListener>();
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context) {
        return context.CreateCollector(AudioMatcher.Muted.Removed());
    }

    protected override bool Filter(AudioEntity entity) {
        // The test is inverted, so an entity whose flag was cleared and then set again before
        // Execute is skipped, and listeners only hear about entities that are still unmuted.
        return !entity.isMuted;
    }

    protected override void Execute(List<AudioEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The snapshot copy keeps the foreach below valid even if a callback adds or
                // removes listeners on this entity.
                _listenerBuffer.AddRange(listenerEntity.anyMutedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyMutedRemoved(e);
                }
            }
        }
    }
}
