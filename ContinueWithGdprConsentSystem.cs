/*
 * Watches the unique Gdpr value. The first time it settles on anything but RequiresUserInput, this
 * system sets ContinueWithGdprConsent, to true or to false for OptOut.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Turns the first decided consent into ContinueWithGdprConsent, which gates Firebase start.
/// </summary>
public sealed class ContinueWithGdprConsentSystem : ReactiveSystem<AppEntity>
{
    readonly Contexts _contexts;

    public ContinueWithGdprConsentSystem(Contexts contexts) : base(contexts.app)
    {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context)
    {
        return context.CreateCollector(AppMatcher.Gdpr);
    }

    protected override bool Filter(AppEntity entity)
    {
        // Once the flag exists, every later Gdpr change is filtered out, so a player who switches
        // consent afterwards does not change the flag here.
        return entity.hasGdpr && !_contexts.app.hasContinueWithGdprConsent &&
               entity.gdpr.Value != GdprConsent.RequiresUserInput;
    }

    protected override void Execute(List<AppEntity> entities)
    {
        // Reads the context-wide value rather than the collected entities; OptIn yields true,
        // OptOut yields false.
        var wantsToOptOut = _contexts.app.gdpr.Value == GdprConsent.OptOut;
        _contexts.app.SetContinueWithGdprConsent(!wantsToOptOut);
    }
}
