/*
 * Reports the BeatPattern flag being set on audio entities to listener objects kept on audio
 * entities with AnyBeatPatternListener. Newly flagged entities are collected, rechecked in Filter,
 * and each is handed to every listener in turn.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyBeatPatternListener holder when any audio entity gets the BeatPattern flag.
/// </summary>
public sealed class AnyBeatPatternEventSystem : ReactiveSystem<AudioEntity> {

    private readonly IGroup<AudioEntity> _listeners;
    /// <summary>
    /// This buffer is shared across runs, and GetEntities refills it with the listener group's
    /// members each time.
    /// </summary>
    private readonly List<AudioEntity> _entityBuffer;
    private readonly List<IAnyBeatPatternListener> _listenerBuffer;

    public AnyBeatPatternEventSystem(Contexts contexts) : base(contexts.audio) {
        _listeners = contexts.audio.GetGroup(AudioMatcher.AnyBeatPatternListener);
        _entityBuffer = new List<AudioEntity>();
        _listenerBuffer = new List<IAnyBeatPatternListener>();
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context) {
        return context.CreateCollector(AudioMatcher.BeatPattern.Added());
    }

    protected override bool Filter(AudioEntity entity) {
        return entity.isBeatPattern;
    }

    protected override void Execute(List<AudioEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Cleared so the previous listener entity's listeners do not carry over.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyBeatPatternListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Several flagged entities in one run mean several calls per listener.
                    listener.OnAnyBeatPattern(e);
                }
            }
        }
    }
}
