/*
 * Consumes StartLevel input requests. It resets the game context to layer 1 of 3 with zero
 * progress and marks old geometry destroyed. It then creates one geometry entity from the
 * configured data and deals stage 0 colours and shots.
 */
using System.Collections.Generic;
using System.Linq;
using DesperateDevs.Utils;
using Entitas;
using UnityEngine;

public class StartLevelSystem : ReactiveSystem<InputEntity>
{
    private readonly Contexts _contexts;
    private readonly IGroup<GameEntity> _geometryEntities;

    public StartLevelSystem(Contexts contexts) : base(contexts.input)
    {
        _contexts = contexts;

        _geometryEntities = _contexts.game.GetGroup(GameMatcher.Geometry);
    }

    protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context)
    {
        return context.CreateCollector(InputMatcher.StartLevel);
    }

    protected override bool Filter(InputEntity entity)
    {
        return entity.hasStartLevel;
    }

    protected override void Execute(List<InputEntity> entities)
    {
        // Several requests in one frame collapse to the last one, and all of them are destroyed at
        // the end.
        var level = entities.Last().startLevel.Value;

        SavegameService.Instance.HighestLevel = level;
        
        _contexts.game.ReplaceCurrentLevel(level);
        _contexts.game.isLevelComplete = false;
        _contexts.game.isLevelFailed = false;
        _contexts.game.ReplaceCurrentLevelLayer(1);
        _contexts.game.ReplaceLevelLayers(3);
        _contexts.gameState.ReplaceGeometryProgress(0f);

        // Cleanup runs before LoadLevel, so the destroy loop over the group does not catch the new
        // entity.
        CleanUpPreviousLevel();
        LoadLevel(level);

        foreach (var e in entities)
        {
            e.Destroy();
        }
    }

    private void CleanUpPreviousLevel()
    {
        foreach (var geometry in _geometryEntities)
        {
            geometry.isDestroyed = true;
        }
    }

    private void LoadLevel(int level)
    {
        // Indexes wrap: with 5 geometries, level 7 loads entry 2.
        var data = _contexts.config.level.Geometrys[level % _contexts.config.level.Geometrys.Length];
        
        _contexts.gameState.ReplaceRemainingColors(PieceService.GetRandomColors(data.GetColorsForStage(0)));
        _contexts.game.ReplaceRemainingShots(data.GetShotsForStage(0));
        // The first dealt colour starts selected, so RemainingColors must be replaced before this
        // line.
        _contexts.game.ReplaceSelectedColorIndex(_contexts.gameState.remainingColors.Value[0]);

        var entity = _contexts.game.CreateEntity();
        entity.AddGeometry(data);
        entity.AddAsset("Geometry");
        entity.AddRotation(data.MeshConfig.StartRotation);
    }
}
