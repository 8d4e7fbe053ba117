/*
 * Holds the game's entities and gives single-instance access to the components that only one
 * entity may carry at a time. Each accessor looks up the group for its component and asks that
 * group for its single entity, which is null when no entity has the component. Flag components are
 * switched on and off by creating or destroying a whole entity. Valued components are added with
 * Set, updated or created with Replace, and dropped with Remove, which destroys the entity holding
 * them. Set throws when a holder already exists, and both Remove and the component getters need a
 * holder to exist.
 */
using Entitas;
using UnityEngine;

public sealed class GameContext : Entitas.Context<GameEntity> {

    /// <summary>
    /// Passes in the component count and the name and type tables from the lookup. It starts entity
    /// creation indices at 0, gives each entity a SafeAERC for reference counting, and builds each
    /// entity as a GameEntity.
    /// </summary>
    public GameContext()
        : base(
            GameComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Game",
                GameComponentsLookup.componentNames,
                GameComponentsLookup.componentTypes
            ),
            (entity) => new Entitas.SafeAERC(entity),
            () => new GameEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity returns null for an empty group and throws if more than one entity carries
    /// AppCanvas, so every accessor here depends on there being at most one holder. GetGroup
    /// returns the context's cached group for a matcher, so repeated calls reuse the same group.
    /// </summary>
    public GameEntity appCanvasEntity { get { return GetGroup(GameMatcher.AppCanvas).GetSingleEntity(); } }
    public bool isAppCanvas {
        get { return appCanvasEntity != null; }
        // Acts only when the requested state differs from the current one. With no holder, true
        // creates a new entity flagged AppCanvas. With a holder, false destroys that entity
        // together with any other components on it. Setting the current value again does nothing.
        set {
            var entity = appCanvasEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isAppCanvas = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity currentLevelEntity { get { return GetGroup(GameMatcher.CurrentLevel).GetSingleEntity(); } }
    /// <summary>
    /// Reads through currentLevelEntity without a check, so with no holder it fails with a null
    /// reference; test hasCurrentLevel first.
    /// </summary>
    public CurrentLevelComponent currentLevel { get { return currentLevelEntity.currentLevel; } }
    public bool hasCurrentLevel { get { return currentLevelEntity != null; } }

    /// <summary>
    /// Refuses a second holder by throwing EntitasException. Otherwise it creates a fresh entity,
    /// adds the value and returns that entity.
    /// </summary>
    public GameEntity SetCurrentLevel(int newValue) {
        if (hasCurrentLevel) {
            throw new Entitas.EntitasException("Could not set CurrentLevel!\n" + this + " already has an entity with CurrentLevelComponent!",
                "You should check if the context already has a currentLevelEntity before setting it or use context.ReplaceCurrentLevel().");
        }
        
        var entity = CreateEntity();
        entity.AddCurrentLevel(newValue);
        return entity;
    }

    /// <summary>
    /// Updates the existing holder in place, or creates one through SetCurrentLevel when none
    /// exists. For example, calling it with 3 and then 5 leaves one entity holding 5.
    /// </summary>
    public void ReplaceCurrentLevel(int newValue) {
        var entity = currentLevelEntity;
        if (entity == null) {
            entity = SetCurrentLevel(newValue);
        } else {
            entity.ReplaceCurrentLevel(newValue);
        }
    }

    /// <summary>
    /// Destroys the whole holding entity rather than removing only the component. With no holder,
    /// the getter returns null and this call fails.
    /// </summary>
    public void RemoveCurrentLevel() {
        currentLevelEntity.Destroy();
    }

    public GameEntity currentLevelLayerEntity { get { return GetGroup(GameMatcher.CurrentLevelLayer).GetSingleEntity(); } }
    public CurrentLevelLayerComponent currentLevelLayer { get { return currentLevelLayerEntity.currentLevelLayer; } }
    public bool hasCurrentLevelLayer { get { return currentLevelLayerEntity != null; } }

    /// <summary>
    /// Throws when a holder already exists; use ReplaceCurrentLevelLayer when the current state is
    /// unknown.
    /// </summary>
    public GameEntity SetCurrentLevelLayer(int newValue) {
        if (hasCurrentLevelLayer) {
            throw new Entitas.EntitasException("Could not set CurrentLevelLayer!\n" + this + " already has an entity with CurrentLevelLayerComponent!",
                "You should check if the context already has a currentLevelLayerEntity before setting it or use context.ReplaceCurrentLevelLayer().");
        }
        
        var entity = CreateEntity();
        entity.AddCurrentLevelLayer(newValue);
        return entity;
    }

    public void ReplaceCurrentLevelLayer(int newValue) {
        var entity = currentLevelLayerEntity;
        if (entity == null) {
            entity = SetCurrentLevelLayer(newValue);
        } else {
            entity.ReplaceCurrentLevelLayer(newValue);
        }
    }

    /// <summary>
    /// Destroys the holder entity, so any other component on that entity is lost as well.
    /// </summary>
    public void RemoveCurrentLevelLayer() {
        currentLevelLayerEntity.Destroy();
    }

    public GameEntity gameCanvasEntity { get { return GetGroup(GameMatcher.GameCanvas).GetSingleEntity(); } }
    public bool isGameCanvas {
        get { return gameCanvasEntity != null; }
        // Same rule as isAppCanvas: only a change of state creates or destroys an entity.
        set {
            var entity = gameCanvasEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isGameCanvas = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Hit carries a position and an IView on one entity, and both values are passed together on
    /// every set or replace.
    /// </summary>
    public GameEntity hitEntity { get { return GetGroup(GameMatcher.Hit).GetSingleEntity(); } }
    public HitComponent hit { get { return hitEntity.hit; } }
    public bool hasHit { get { return hitEntity != null; } }

    /// <summary>
    /// Throws on a second Hit. Otherwise a new entity gets the given position and view.
    /// </summary>
    public GameEntity SetHit(UnityEngine.Vector3 newPosition, IView newView) {
        if (hasHit) {
            throw new Entitas.EntitasException("Could not set Hit!\n" + this + " already has an entity with HitComponent!",
                "You should check if the context already has a hitEntity before setting it or use context.ReplaceHit().");
        }
        
        var entity = CreateEntity();
        entity.AddHit(newPosition, newView);
        return entity;
    }

    /// <summary>
    /// Replaces both fields together on the existing holder, or creates a holder when there is
    /// none.
    /// </summary>
    public void ReplaceHit(UnityEngine.Vector3 newPosition, IView newView) {
        var entity = hitEntity;
        if (entity == null) {
            entity = SetHit(newPosition, newView);
        } else {
            entity.ReplaceHit(newPosition, newView);
        }
    }

    /// <summary>
    /// Needs a Hit holder to exist; it destroys that holder's whole entity.
    /// </summary>
    public void RemoveHit() {
        hitEntity.Destroy();
    }

    public GameEntity inputBlockedEntity { get { return GetGroup(GameMatcher.InputBlocked).GetSingleEntity(); } }
    public bool isInputBlocked {
        get { return inputBlockedEntity != null; }
        // Setting true twice yields one entity, because the second call finds the holder and does
        // nothing. Setting false destroys that entity.
        set {
            var entity = inputBlockedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isInputBlocked = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity levelCompleteEntity { get { return GetGroup(GameMatcher.LevelComplete).GetSingleEntity(); } }
    public bool isLevelComplete {
        get { return levelCompleteEntity != null; }
        // Turning a flag on here creates a separate entity for it. So clearing LevelComplete
        // leaves the LevelFailed holder alone, unless both flags were placed on one entity
        // elsewhere; in that case destroying one removes both.
        set {
            var entity = levelCompleteEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isLevelComplete = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity levelEditorModeEntity { get { return GetGroup(GameMatcher.LevelEditorMode).GetSingleEntity(); } }
    public bool isLevelEditorMode {
        get { return levelEditorModeEntity != null; }
        // Only a switch from false to true or from true to false creates or destroys an entity.
        set {
            var entity = levelEditorModeEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isLevelEditorMode = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity levelFailedEntity { get { return GetGroup(GameMatcher.LevelFailed).GetSingleEntity(); } }
    public bool isLevelFailed {
        get { return levelFailedEntity != null; }
        set {
            var entity = levelFailedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isLevelFailed = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity levelLayersEntity { get { return GetGroup(GameMatcher.LevelLayers).GetSingleEntity(); } }
    public LevelLayersComponent levelLayers { get { return levelLayersEntity.levelLayers; } }
    public bool hasLevelLayers { get { return levelLayersEntity != null; } }

    /// <summary>
    /// Holds a single int. Throws if an entity already carries LevelLayers, otherwise creates the
    /// holder and returns it.
    /// </summary>
    public GameEntity SetLevelLayers(int newValue) {
        if (hasLevelLayers) {
            throw new Entitas.EntitasException("Could not set LevelLayers!\n" + this + " already has an entity with LevelLayersComponent!",
                "You should check if the context already has a levelLayersEntity before setting it or use context.ReplaceLevelLayers().");
        }
        
        var entity = CreateEntity();
        entity.AddLevelLayers(newValue);
        return entity;
    }

    public void ReplaceLevelLayers(int newValue) {
        var entity = levelLayersEntity;
        if (entity == null) {
            entity = SetLevelLayers(newValue);
        } else {
            entity.ReplaceLevelLayers(newValue);
        }
    }

    public void RemoveLevelLayers() {
        levelLayersEntity.Destroy();
    }

    /// <summary>
    /// NextPiece may sit on at most one entity; a second flagged entity would make this getter
    /// throw.
    /// </summary>
    public GameEntity nextPieceEntity { get { return GetGroup(GameMatcher.NextPiece).GetSingleEntity(); } }
    public bool isNextPiece {
        get { return nextPieceEntity != null; }
        set {
            var entity = nextPieceEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isNextPiece = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity pendingColorAnimationEntity { get { return GetGroup(GameMatcher.PendingColorAnimation).GetSingleEntity(); } }
    public bool isPendingColorAnimation {
        get { return pendingColorAnimationEntity != null; }
        // Same toggle rule: a new entity on a switch to true, destruction of the holder on a
        // switch to false.
        set {
            var entity = pendingColorAnimationEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPendingColorAnimation = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity pendingGeometryAnimationEntity { get { return GetGroup(GameMatcher.PendingGeometryAnimation).GetSingleEntity(); } }
    public bool isPendingGeometryAnimation {
        get { return pendingGeometryAnimationEntity != null; }
        // If PendingGeometryAnimation shares an entity with other components, setting false
        // destroys those components as well.
        set {
            var entity = pendingGeometryAnimationEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPendingGeometryAnimation = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity remainingShotsEntity { get { return GetGroup(GameMatcher.RemainingShots).GetSingleEntity(); } }
    public RemainingShotsComponent remainingShots { get { return remainingShotsEntity.remainingShots; } }
    public bool hasRemainingShots { get { return remainingShotsEntity != null; } }

    public GameEntity SetRemainingShots(int newValue) {
        if (hasRemainingShots) {
            throw new Entitas.EntitasException("Could not set RemainingShots!\n" + this + " already has an entity with RemainingShotsComponent!",
                "You should check if the context already has a remainingShotsEntity before setting it or use context.ReplaceRemainingShots().");
        }
        
        var entity = CreateEntity();
        entity.AddRemainingShots(newValue);
        return entity;
    }

    /// <summary>
    /// Going from 3 to 2, for example, updates the existing holder instead of creating a second
    /// entity, which would break the single-holder rule.
    /// </summary>
    public void ReplaceRemainingShots(int newValue) {
        var entity = remainingShotsEntity;
        if (entity == null) {
            entity = SetRemainingShots(newValue);
        } else {
            entity.ReplaceRemainingShots(newValue);
        }
    }

    /// <summary>
    /// Destroys the remaining-shots holder; call only while hasRemainingShots is true.
    /// </summary>
    public void RemoveRemainingShots() {
        remainingShotsEntity.Destroy();
    }

    public GameEntity selectedColorIndexEntity { get { return GetGroup(GameMatcher.SelectedColorIndex).GetSingleEntity(); } }
    public SelectedColorIndexComponent selectedColorIndex { get { return selectedColorIndexEntity.selectedColorIndex; } }
    public bool hasSelectedColorIndex { get { return selectedColorIndexEntity != null; } }

    /// <summary>
    /// Throws if a selected colour index already exists; ReplaceSelectedColorIndex works whether or
    /// not one exists.
    /// </summary>
    public GameEntity SetSelectedColorIndex(int newValue) {
        if (hasSelectedColorIndex) {
            throw new Entitas.EntitasException("Could not set SelectedColorIndex!\n" + this + " already has an entity with SelectedColorIndexComponent!",
                "You should check if the context already has a selectedColorIndexEntity before setting it or use context.ReplaceSelectedColorIndex().");
        }
        
        var entity = CreateEntity();
        entity.AddSelectedColorIndex(newValue);
        return entity;
    }

    public void ReplaceSelectedColorIndex(int newValue) {
        var entity = selectedColorIndexEntity;
        if (entity == null) {
            entity = SetSelectedColorIndex(newValue);
        } else {
            entity.ReplaceSelectedColorIndex(newValue);
        }
    }

    public void RemoveSelectedColorIndex() {
        selectedColorIndexEntity.Destroy();
    }

    /// <summary>
    /// Like Hit, ShootTarget carries a position and a view as one unit on a single entity.
    /// </summary>
    public GameEntity shootTargetEntity { get { return GetGroup(GameMatcher.ShootTarget).GetSingleEntity(); } }
    public ShootTargetComponent shootTarget { get { return shootTargetEntity.shootTarget; } }
    public bool hasShootTarget { get { return shootTargetEntity != null; } }

    public GameEntity SetShootTarget(UnityEngine.Vector3 newPosition, IView newView) {
        if (hasShootTarget) {
            throw new Entitas.EntitasException("Could not set ShootTarget!\n" + this + " already has an entity with ShootTargetComponent!",
                "You should check if the context already has a shootTargetEntity before setting it or use context.ReplaceShootTarget().");
        }
        
        var entity = CreateEntity();
        entity.AddShootTarget(newPosition, newView);
        return entity;
    }

    /// <summary>
    /// Updates both values on the current holder, or creates one through SetShootTarget when
    /// absent.
    /// </summary>
    public void ReplaceShootTarget(UnityEngine.Vector3 newPosition, IView newView) {
        var entity = shootTargetEntity;
        if (entity == null) {
            entity = SetShootTarget(newPosition, newView);
        } else {
            entity.ReplaceShootTarget(newPosition, newView);
        }
    }

    public void RemoveShootTarget() {
        shootTargetEntity.Destroy();
    }

    public GameEntity tutorialStageEntity { get { return GetGroup(GameMatcher.TutorialStage).GetSingleEntity(); } }
    public TutorialStageComponent tutorialStage { get { return tutorialStageEntity.tutorialStage; } }
    public bool hasTutorialStage { get { return tutorialStageEntity != null; } }

    /// <summary>
    /// Creates the tutorial-stage holder; throws if one is already present.
    /// </summary>
    public GameEntity SetTutorialStage(int newValue) {
        if (hasTutorialStage) {
            throw new Entitas.EntitasException("Could not set TutorialStage!\n" + this + " already has an entity with TutorialStageComponent!",
                "You should check if the context already has a tutorialStageEntity before setting it or use context.ReplaceTutorialStage().");
        }
        
        var entity = CreateEntity();
        entity.AddTutorialStage(newValue);
        return entity;
    }

    public void ReplaceTutorialStage(int newValue) {
        var entity = tutorialStageEntity;
        if (entity == null) {
            entity = SetTutorialStage(newValue);
        } else {
            entity.ReplaceTutorialStage(newValue);
        }
    }

    /// <summary>
    /// Destroys the tutorial-stage holder; call only while hasTutorialStage is true.
    /// </summary>
    public void RemoveTutorialStage() {
        tutorialStageEntity.Destroy();
    }
}
