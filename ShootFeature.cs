/*
 * Spawns the next piece to shoot and keeps its color among the colors still left.
 * SpawnNextPieceSystem reacts when the next piece or a hit goes away, when a geometry animation
 * ends, or when a shot count is added. It then creates a piece in the selected color only if none
 * exists, the level is not complete, no hit or animation is pending, and shots remain.
 * UpdateNextPieceColorSystem swaps the piece to the first remaining color whenever its own color
 * leaves the remaining-color list.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

public class ShootFeature : Feature
{
    public ShootFeature(Contexts contexts)
    {
        Add(new SpawnNextPieceSystem(contexts));
        Add(new UpdateNextPieceColorSystem(contexts));
    }
}

public partial class SpawnNextPieceSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;

    public SpawnNextPieceSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        // The collected entities are never read; the triggers only prompt Execute to re-check the
        // shared unique state.
        return context.CreateCollector(GameMatcher.NextPiece.Removed(), GameMatcher.Hit.Removed(),
            GameMatcher.PendingGeometryAnimation.Removed(), GameMatcher.RemainingShots.Added());
    }

    protected override bool Filter(GameEntity entity)
    {
        // Several triggers in one batch still produce at most one piece, because Execute runs once
        // per batch and creates only one.
        return true;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // For example, adding RemainingShots with a value of 0 passes the trigger but returns
        // here, so no piece appears.
        if (_contexts.game.isNextPiece ||
            _contexts.game.isLevelComplete ||
            _contexts.game.hasHit ||
            _contexts.game.isPendingGeometryAnimation ||
            !_contexts.game.hasRemainingShots ||
            _contexts.game.remainingShots.Value <= 0)
        {
            return;
        }

        var piece = _contexts.game.CreateEntity();
        // selectedColorIndex must exist; its current value is copied into the piece.
        piece.AddColorIndex(_contexts.game.selectedColorIndex.Value);
        piece.isNextPiece = true;
        piece.AddAsset("Piece");
    }
}

public class UpdateNextPieceColorSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;

    public UpdateNextPieceColorSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        // A plain matcher collects on add, and in Entitas a replace counts as an add, so each new
        // color list triggers this.
        return context.CreateCollector(GameStateMatcher.RemainingColors);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        // The system skips when the list is empty or there is no next piece, so Execute can safely
        // read both.
        return entity.hasRemainingColors && entity.remainingColors.Value.Length > 0 && _contexts.game.isNextPiece;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        // For example, with remaining colors [2, 4] a piece of color 3 becomes 2, while a piece of
        // color 4 is left unchanged.
        if (!_contexts.gameState.remainingColors.Value.Contains(_contexts.game.nextPieceEntity.colorIndex.Value))
        {
            _contexts.game.nextPieceEntity.ReplaceColorIndex(_contexts.gameState.remainingColors.Value[0]);
        }
    }
}
