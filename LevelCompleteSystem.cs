/*
 * Reacts when game-state geometry progress reaches 1. If more layers remain, it advances the layer
 * and deals that stage's colours and shots. Otherwise it marks the level complete, tracks it,
 * plays feedback and, after 3 s, opens the level-complete or all-levels popup.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Entitas;

public class LevelCompleteSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;
    private IGroup<GameEntity> _geometryEntities;

    public LevelCompleteSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;

        _geometryEntities = _contexts.game.GetGroup(GameMatcher.Geometry);
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.GeometryProgress);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasGeometryProgress && entity.geometryProgress.Value >= 1f;
    }
    
    protected override void Execute(List<GameStateEntity> entities)
    {
        // Layers run from 1 up to LevelLayers: with 3 layers, full progress on layers 1 and 2
        // advances, and only layer 3 completes the level.
        if (_contexts.game.currentLevelLayer.Value < _contexts.game.levelLayers.Value)
        {
            CompleteLayer();
            return;
        }
        
        CompleteLevel();
    }

    private void CompleteLayer()
    {
        var shots = 0;
        var colors = 0;

        // The layer is read before the increment, so after LoadLevel's stage 0, layer 1 picks
        // stage 1 data.
        var stage = _contexts.game.currentLevelLayer.Value;

        foreach (var geometry in _geometryEntities)
        {
            var data = geometry.geometry.Value;
            shots += data.GetShotsForStage(stage);
            // Shots add up across all geometries, while the colour count is the largest that any
            // one of them needs.
            colors = Math.Max(colors, data.GetColorsForStage(stage));
        }

        _contexts.game.ReplaceCurrentLevelLayer(_contexts.game.currentLevelLayer.Value + 1);
        _contexts.gameState.ReplaceRemainingColors(PieceService.GetRandomColors(colors));
        _contexts.game.ReplaceRemainingShots(shots);
    }

    private void CompleteLevel()
    {
        _contexts.game.isLevelComplete = true;
        
        TrackingService.Instance.TrackLevelComplete(_contexts.game.currentLevel.Value);
        
        DOVirtual.DelayedCall(0.1f, () =>
        {
            _contexts.audio.CreateEntity().AddVolume(0.7f);
            _contexts.app.CreateEntity().AddTapticImpactFeedback(ImpactFeedback.Medium);
        });
        
        // An index at or past the last geometry ends the game; with 10 geometries, index 9 opens
        // the all-levels popup.
        if (_contexts.game.currentLevel.Value >= _contexts.config.level.Geometrys.Length - 1)
        {
            TrackingService.Instance.TrackAllLevelsCompleted(_contexts.config.level.Geometrys.Length);
            
            DOVirtual.DelayedCall(3, () =>
            {
                _contexts.audio.CreateEntity();
                _contexts.app.CreateEntity().AddTapticNotificationFeedback(NotificationFeedback.Success);
                _contexts.game.CreateGamePopup("AllLevelsCompletePopup");
            }).Play();
        
            return;
        }
        
        DOVirtual.DelayedCall(3, () =>
        {
            _contexts.audio.CreateEntity();
            _contexts.game.CreateGamePopup("LevelCompletePopup");
        }).Play();
    }
}
