/*
 * Loads the saved GdprConsent at startup and writes it back whenever it changes. Initialize reads
 * an int from PlayerPrefs under Key and sets the unique Gdpr. The default is RequiresUserInput for
 * users flagged as affected by GDPR and OptIn otherwise. That set, and every later replace,
 * triggers Execute, which stores the current value as an int.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class GdprUserDataSystem : ReactiveSystem<AppEntity>, IInitializeSystem
{
    readonly Contexts _contexts;
    const string Key = "GameKit.Gdpr.Consent";

    public GdprUserDataSystem(Contexts contexts) : base(contexts.app)
    {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context)
    {
        return context.CreateCollector(AppMatcher.Gdpr);
    }

    protected override bool Filter(AppEntity entity)
    {
        return entity.hasGdpr;
    }

    public void Initialize()
    {
        // isUserAffectedByGdpr has to be set before Initialize runs; without it, the default is
        // OptIn.
        var defaultValue = _contexts.app.isUserAffectedByGdpr ? GdprConsent.RequiresUserInput : GdprConsent.OptIn;
        int value = PlayerPrefs.GetInt(Key, (int)defaultValue);
        _contexts.app.SetGdpr((GdprConsent)value);
    }

    protected override void Execute(List<AppEntity> entities)
    {
        // Writes the context value, while the entities only trigger the save. For example, with no
        // saved key and an unaffected user, OptIn is set and then saved on the first Execute.
        PlayerPrefs.SetInt(Key, (int)_contexts.app.gdpr.Value);
    }
}
