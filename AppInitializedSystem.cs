/*
 * Sets the app-initialized flag once both the services-initialized and scenes-preloaded flags are
 * present, whichever of them is added last.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class AppInitializedSystem : MultiReactiveSystem<AppEntity, Contexts>
{
    readonly Contexts _contexts;

    public AppInitializedSystem(Contexts contexts) : base(contexts)
    {
        _contexts = contexts;
    }

    protected override ICollector[] GetTrigger(Contexts contexts)
    {
        return new ICollector[]
        {
            contexts.app.CreateCollector(AppMatcher.AllServicesInitialized),
            contexts.app.CreateCollector(AppMatcher.AllScenesPreloaded)
        };
    }

    /// <summary>
    /// Checks both flags on the context, not on the entity. If services finish first, that trigger
    /// is dropped, and the flag is set later when scenes preload.
    /// </summary>
    protected override bool Filter(AppEntity entity)
    {
        
        return _contexts.app.areAllServicesInitialized
               && _contexts.app.areAllScenesPreloaded;
    }

    protected override void Execute(List<AppEntity> entities)
    {
        _contexts.app.isAppInitialized = true;
    }
}
