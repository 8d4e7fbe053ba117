/*
 * Opens the AsyncLoading canvas view whenever the async-loading flag is added.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using UnityEngine;

public sealed class AsyncLoadingSystem : ReactiveSystem<AppEntity>
{
    readonly Contexts _contexts;

    public AsyncLoadingSystem(Contexts contexts) : base(contexts.app)
    {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context)
    {
        return context.CreateCollector(AppMatcher.AsyncLoading);
    }

    protected override bool Filter(AppEntity entity)
    {
        // If the flag was cleared again before this system ran, the entity is filtered out and no
        // view opens.
        return entity.isAsyncLoading;
    }

    protected override void Execute(List<AppEntity> entities)
    {
        _contexts.game.CreateAppCanvasView("AsyncLoading", true);
    }
}
