/*
 * Starts the tutorial only for level 0, layer 1, by setting TutorialStage to 0, and removes any
 * stage elsewhere. The system reads the unique level and layer values and ignores the triggering
 * entities. TutorialFeature only groups the system.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using UnityEngine;

public class TutorialSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    
    public TutorialSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        // Both groups are watched for Added, which also fires on replace, so a change of either
        // the level or the layer re-evaluates the tutorial.
        return new Collector<GameEntity>(new IGroup<GameEntity>[]
        {
            context.GetGroup(GameMatcher.CurrentLevel),
            context.GetGroup(GameMatcher.CurrentLevelLayer)
        }, new GroupEvent[] {GroupEvent.Added, GroupEvent.Added});
    }
    
    protected override bool Filter(GameEntity entity)
    {
        return true;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // Both unique components must exist here; re-entering level 0, layer 1 resets the stage to
        // 0.
        if (_contexts.game.currentLevel.Value == 0 && _contexts.game.currentLevelLayer.Value == 1)
        {
            _contexts.game.ReplaceTutorialStage(0);
        }
        else if (_contexts.game.hasTutorialStage)
        {
            _contexts.game.RemoveTutorialStage();
        }
    }
}

public class TutorialFeature : Feature
{
    public TutorialFeature(Contexts contexts)
    {
        Add(new TutorialSystem(contexts));
    }
}
