/*
 * Turns game entities that gain an Asset into on-screen views. The collector reacts to Asset being
 * added, and Filter drops entities that lost it or already have a View. Execute builds or reuses a
 * view, names it, links it to the entity and adds the View component. Pooled entities draw from an
 * ObjectPool that lives on a separate entity per asset name and is created on first use.
 */
using System.Collections.Generic;
using DesperateDevs.Utils;
using Entitas;
using UnityEngine;

public sealed class AddViewFromResourcesSystem : ReactiveSystem<GameEntity>
{
    readonly Contexts _contexts;

    public AddViewFromResourcesSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Asset);
    }

    protected override bool Filter(GameEntity entity)
    {
        // Guards against duplicate views, since the collector can still hold an entity whose Asset
        // was removed or whose View was added after the trigger fired.
        return entity.hasAsset && !entity.hasView;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity entity in entities)
        {
            string assetName = entity.asset.Value;

            IView parent = entity.hasParent ? entity.parent.Value : null;

            IView view = entity.isPooled ? GetViewFromObjectPool(assetName, parent) : InstantiateView(assetName, parent);

            // UnityView.Cleanup finds the pool by this name, so it must equal the asset name for a
            // pooled view to return to its pool.
            view.name = assetName;
            view.Link(_contexts, entity);

            entity.AddView(view);
        }
    }

    private IView GetViewFromObjectPool(string assetName, IView parent = null)
    {
        GameEntity poolEntity = _contexts.game.GetEntityWithObjectPool(assetName);
        if (poolEntity == null)
        {
            poolEntity = _contexts.game.CreateEntity();
            // The factory captures the parent of the first request; later parents are applied by
            // SetParent below.
            poolEntity.AddObjectPool(assetName, new ObjectPool<IView>(() => InstantiateView(assetName, parent), null));
        }

        IView view = poolEntity.objectPool.Value.Get();

        view.gameObject.transform.SetParent(parent?.gameObject.transform);
        view.gameObject.transform.SetAsLastSibling();
        
        return view;
    }

    private IView InstantiateView(string assetName, IView parent = null)
    {
        return Assets.Instantiate<GameObject>(assetName, parent != null ? parent.gameObject.transform : null)
            .GetComponent<IView>();
    }
}
