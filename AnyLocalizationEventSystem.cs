/*
 * Each run, the base ReactiveSystem hands Execute the app entities its collector gathered, minus
 * those Filter rejects. Execute then pairs each one with every listener on every entity in the
 * AnyLocalizationListener group and passes the Localization value. With 2 changed entities and 3
 * listener entities holding 2 listeners each, one run makes 2 × 3 × 2 = 12 calls.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyLocalizationListener holder when any app entity gets Localization added or
/// replaced.
/// </summary>
public sealed class AnyLocalizationEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyLocalizationListener> _listenerBuffer;

    public AnyLocalizationEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyLocalizationListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyLocalizationListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Localization.Added());
    }

    /// <summary>
    /// An entity collected when Localization was added may have lost it again before the run, and
    /// such an entity is skipped.
    /// </summary>
    protected override bool Filter(AppEntity entity) {
        return entity.hasLocalization;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            var component = e.localization;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The list is copied first so a callback can add or remove listeners on this
                // entity without the foreach below throwing for a modified list.
                _listenerBuffer.AddRange(listenerEntity.anyLocalizationListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyLocalization(e, component.value);
                }
            }
        }
    }
}
