/*
 * When the AppInitialized flag is added, this system calls Initialize on the
 * GameControllerBehaviour instance; the filter drops entities whose flag was removed before
 * Execute.
 */
using Entitas;
using System.Collections.Generic;

public sealed class InitializeGameControllerSystem : ReactiveSystem<AppEntity>
{
    public InitializeGameControllerSystem(Contexts contexts) : base(contexts.app)
    {
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) =>
        context.CreateCollector(AppMatcher.AppInitialized);

    protected override bool Filter(AppEntity entity) => entity.isAppInitialized;

    protected override void Execute(List<AppEntity> entities)
    {
        GameControllerBehaviour.Instance.Initialize();
    }
}
