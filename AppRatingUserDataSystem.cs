/*
 * Keeps the app-rated flag in step with PlayerPrefs. Initialize loads it, and each later set or
 * clear writes it back as 1 or 0.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class AppRatingUserDataSystem : ReactiveSystem<AppEntity>, IInitializeSystem
{
    readonly Contexts _contexts;

    const string Key = "GameKit.AppRating.IsAppRated";

    public AppRatingUserDataSystem(Contexts contexts) : base(contexts.app)
    {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context)
    {
        return context.CreateCollector(AppMatcher.AppRated.AddedOrRemoved());
    }

    /// <summary>
    /// Accepts every collected entity, including removals, because Execute reads the flag from the
    /// context, not from the entity.
    /// </summary>
    protected override bool Filter(AppEntity entity)
    {
        return true;
    }

    public void Initialize()
    {
        var isAppRated = PlayerPrefs.GetInt(Key, 0) == 1;
        _contexts.app.isAppRated = isAppRated;
    }

    protected override void Execute(List<AppEntity> entities)
    {
        PlayerPrefs.SetInt(Key, _contexts.app.isAppRated ? 1 : 0);
    }
}
