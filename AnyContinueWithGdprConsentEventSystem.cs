/*
 * Relays the ContinueWithGdprConsent component's value from app entities to listener objects held
 * in AnyContinueWithGdprConsentListener components. The collector records entities whose component
 * was added, Filter keeps those that still have it, and Execute passes each entity together with
 * the component's Value to every listener.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every AnyContinueWithGdprConsentListener holder when any app entity gets
/// ContinueWithGdprConsent added or replaced.
/// </summary>
public sealed class AnyContinueWithGdprConsentEventSystem : ReactiveSystem<AppEntity> {

    private readonly IGroup<AppEntity> _listeners;
    private readonly List<AppEntity> _entityBuffer;
    private readonly List<IAnyContinueWithGdprConsentListener> _listenerBuffer;

    public AnyContinueWithGdprConsentEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyContinueWithGdprConsentListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IAnyContinueWithGdprConsentListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.ContinueWithGdprConsent.Added());
    }

    protected override bool Filter(AppEntity entity) {
        // This check is needed because Execute reads the component, so an entity that lost it
        // since collection is skipped.
        return entity.hasContinueWithGdprConsent;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per entity, so every listener sees the same Value for
            // this entity.
            var component = e.continueWithGdprConsent;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyContinueWithGdprConsentListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyContinueWithGdprConsent(e, component.Value);
                }
            }
        }
    }
}
