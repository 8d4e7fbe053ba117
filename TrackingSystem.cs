/*
 * Once all services are initialized, passes the app's continue-with-GDPR-consent value to the
 * tracking service.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TrackingSystem : ReactiveSystem<AppEntity> {

    readonly Contexts _contexts;

    public TrackingSystem(Contexts contexts) : base(contexts.app) {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.AllServicesInitialized);
    }

    protected override bool Filter(AppEntity entity) {
        return entity.areAllServicesInitialized;
    }

    protected override void Execute(List<AppEntity> entities) {
        // The unique consent component is read directly, so it has to be present by the time the
        // initialized flag is added.
        TrackingService.Instance.SetGdprConsent(_contexts.app.continueWithGdprConsent.Value);
    }
}
