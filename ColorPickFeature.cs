/*
 * Sets up color picking. On initialization the system creates one selector entity for each theme
 * piece color, and each carries its color index and a view asset. After that it reacts whenever
 * the selected color index is added or replaced, copying the value onto the next-piece entity and
 * moving a tutorial at stage 0 to stage 1.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public class ColorPickFeature:Feature
{
    public ColorPickFeature(Contexts contexts)
    {
        Add(new ColorPickSystem(contexts));
    }
}


[Event(EventTarget.Self)]
public sealed class ColorIndexComponent: IComponent
{
    public int Value;
    
}
public sealed class ColorSelectorComponent: IComponent
{

}
[Unique]
[Event(EventTarget.Any)]
public sealed class SelectedColorIndexComponent :IComponent
{
    public int Value;
}

public class ColorPickSystem : ReactiveSystem<GameEntity>, IInitializeSystem
{
    Contexts _contexts;
    public ColorPickSystem(Contexts contexts):base(contexts.game)
    {
        _contexts = contexts;
    }
    public void Initialize()
    {
        // Loop index i is the position in PieceColors, so selector i stands for color i; an empty
        // array creates no selectors.
        for (int i = 0; i < _contexts.config.theme.PieceColors.Length; i++)
        {
            GameEntity entity =_contexts.game.CreateEntity();
            entity.isColorSelector = true;
            entity.AddColorIndex(i);
            entity.AddAsset("ColorView");
        }
    }
    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.SelectedColorIndex);
    }

    protected override bool Filter(GameEntity entity)
    {
        // Changes collected while the context has no next-piece flag are dropped, because Execute
        // writes to nextPieceEntity.
        return entity.hasSelectedColorIndex && _contexts.game.isNextPiece;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
    {
        if(_contexts.game.hasTutorialStage && _contexts.game.tutorialStage.Value == 0)
        {
          
            _contexts.game.ReplaceTutorialStage(1);
        }
        // Reads the context's current value rather than the collected entities, so several changes
        // before one run give one write of the latest index.
        _contexts.game.nextPieceEntity.ReplaceColorIndex(_contexts.game.selectedColorIndex.Value);
    }
}
