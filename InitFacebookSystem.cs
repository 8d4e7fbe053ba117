/*
 * Keeps a pending-initialization marker entity from startup until the GDPR consent component is
 * set. Then it either initializes the Facebook SDK or skips it, and removes the marker once
 * finished. When consent is true and the SDK is not yet initialized, the marker is destroyed only
 * after FB.Init calls back, and that destruction is queued onto the main-thread dispatcher.
 */
using Entitas;
using Facebook.Unity;
using System.Collections.Generic;

public sealed class InitFacebookSystem : ReactiveSystem<AppEntity>, IInitializeSystem
{
    readonly Contexts _contexts;

    public InitFacebookSystem(Contexts contexts) : base(contexts.app)
    {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context)
    {
        return context.CreateCollector(AppMatcher.ContinueWithGdprConsent);
    }

    protected override bool Filter(AppEntity entity)
    {
        return entity.hasContinueWithGdprConsent;
    }

    public void Initialize()
    {
        // The marker is keyed by this system instance, which lets Execute find the same entity
        // again.
        _contexts.app.CreateEntity().AddPendingInitialization(this);
    }

    protected override void Execute(List<AppEntity> entities)
    {
        var pendingInitialization = _contexts.app.GetEntityWithPendingInitialization(this);

        if (_contexts.app.continueWithGdprConsent.Value)
        {
            if (!FB.IsInitialized)
            {
                FB.Init(() =>
                {
                    _contexts.app.mainThreadDispatcher.Value.Queue(() =>
                    {
                        pendingInitialization?.Destroy();
                    });
                });
            }
            else
            {
                pendingInitialization?.Destroy();
            }
        }
        else
        {
            pendingInitialization?.Destroy();
        }
    }
}
